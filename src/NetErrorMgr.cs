using UnityEngine;

public class NetErrorMgr
{
    /// <summary>
    /// Prompts the player with the netErrorMsg text of an error code a reply carried, or with the
    /// code itself when the table has no text for it.
    /// </summary>
    public static void HandleError(int errCode)
    {
        Debug.LogError("NetErrorMgr " + (Msg.ErrorEnum)errCode);
        Tuner.Data.TDTableReader table = Tuner.Data.TDRoot.getTable("netErrorMsg");
        TDStruct.netErrorMsg row = table == null ? null : table.GetStruct<TDStruct.netErrorMsg>(errCode);
        string text = row == null ? null : row.msg;
        if (string.IsNullOrEmpty(text))
        {
            text = string.Format(MultiLanguageUtil.ConvertLanguage("服务器逻辑错误{0}"), (Msg.ErrorEnum)errCode);
        }
        SingletonMgr.GetPop().PopPrompt(text);
    }
}
