//加载建造的回调
public delegate void LoadBuildingCallback(UnityEngine.GameObject gameObj);
