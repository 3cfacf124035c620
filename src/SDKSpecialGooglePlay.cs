/// <summary>
/// Google
/// </summary>
class SDKSpecialGooglePlay : SDKSpecialBase
{  
   public override void FrameInit()
   {
       base.FrameInit();
   }

   public override void OnSingletonInit()
   {
       // The Azkaban managers are made here, not in FrameInit, so GetAzkabanSdkManager returns
       // null until OnSingletonInit runs.
       UnityEngine.GameObject azkabanSdkManagerGo = new UnityEngine.GameObject("AzkabanSDKManager");
       m_azkabanSdkManagerFrame = azkabanSdkManagerGo.AddComponent<AzkabanSdkMangerFrame>();
       m_azkabanSdkManager = azkabanSdkManagerGo.AddComponent<AzkabanSDKManager>();
       azkabanSdkManagerGo.transform.parent = this.gameObject.transform;
   }
   public override void CheckUser()
   {
       // Only a null account starts the Azkaban login; an empty string does not.
       if (CommonUseConfig.playAccount == null)
       {
           FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager().Login();
       }
   }

   public override void ShowNeedUpdatePanel()
  {
       ShowNeedUpdatePanelTemplate2();
  }
}
