/*
 * Forwards game statistics events to the Android activity: role registration, role creation,
 * login, logout, recharge and item purchases. Each public method logs its arguments, looks up
 * UnityPlayer's currentActivity and calls a Java method by name with the same strings in the same
 * order. Any exception is logged instead of rethrown. Awake publishes the component through the
 * static _instance so other code can reach it without a scene lookup. Dates and amounts also
 * travel as strings, so their formatting is up to the caller.
 */
using UnityEngine;

public class TJManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and not cleared when the object is destroyed; with several instances, the last
    /// one to wake wins.
    /// </summary>
    public static TJManager _instance;

    void Awake()
    {
        _instance = this;
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 角色初始化成功时调用
    /// </summary>
    /// <param name="global_id">设备的IMEI号码</param>
    /// <param name="server_id">角色注册的服务器ID</param>
    /// <param name="regdate">角色注册时间</param>
    /// <param name="media_num">角色注册时对应的CP渠道ID</param>
    public void Register(string global_id,string server_id,string regdate,string media_num)
    {
        UnityEngine.Debug.Log("Register " + global_id + " " + server_id  + " " + regdate + " " + media_num + " ");
        // Failures in the Java lookup or the call are caught and logged with the method name, so a
        // failed report does not interrupt the caller.
        try
        {
            // Each call takes a fresh reference to the activity, and the using blocks release it
            // when the call returns.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The Java method name is lower-case "register", and the four values go across in
                // parameter order.
                jo.Call("register", global_id, server_id, regdate, media_num);
            }

        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("Register " + e.Message);
        }

    }

    /// <summary>
    /// 角色创建成功时调用
    /// </summary>
    /// <param name="global_id">设备的IMEI号码</param>
    /// <param name="server_id">角色注册的服务器ID</param>
    /// <param name="regdate">角色注册时间</param>
    /// <param name="role_id">角色ID</param>
    public void CreateRole(string global_id,string server_id,string regdate,string role_id)
    {
        UnityEngine.Debug.Log("CreateRole " + global_id + " " + server_id + " " + regdate + " " + role_id + " ");
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The Java side receives "createRole"; role_id is the fourth argument, in the slot
                // where Register sends media_num.
                jo.Call("createRole" ,global_id, server_id, regdate, role_id);
            }

        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("CreateRole " + e.Message);
        }

    }
    /// <summary>
    /// 调用SDK统计登录信息----角色登录成功时调用
    /// </summary>
    /// <param name="global_id">设备唯一性标识</param>
    /// <param name="role_id">角色ID</param>
    /// <param name="server_id">角色所属服务器</param>
    /// <param name="role_level">角色等级</param>
    /// <param name="game_code">公司统一的游戏编号</param>
    /// <param name="login_date">登录时间</param>
    public void login(string global_id, string role_id, string server_id, string role_level, string game_code, string login_date)
    {
        UnityEngine.Debug.Log("login " + global_id + " " + server_id + " " + role_level + " " + game_code + " " + login_date + " ");
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // C# login maps to Java "logIn"; because the call is made by name, the casing must
                // match the Java method exactly.
                jo.Call("logIn",global_id, role_id, server_id, role_level, game_code, login_date);
            }

        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("login " + e.Message);
        }

    }
    /// <summary>
    /// //调用SDK统计登录信息----角色注销登出时调用
    /// </summary>
    /// <param name="global_id">设备唯一性标识</param>
    /// <param name="role_id">角色ID</param>
    /// <param name="server_id">角色所属服务器</param>
    /// <param name="role_level">角色等级</param>
    /// <param name="game_code">公司统一的游戏编号</param>
    /// <param name="logout_date">登出时间</param>
    public void logOut(string global_id, string role_id, string server_id, string role_level, string game_code, string logout_date)
    {
        UnityEngine.Debug.Log("logOut " + global_id + " " + role_id + " " + server_id + " " + role_level + " " + game_code + " " + logout_date + " ");
        try
        {

            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Arguments mirror login except the last one, which is the logout time.
                jo.Call("logOut", global_id, role_id, server_id, role_level, game_code, logout_date);
            }
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("logOut " + e.Message);
        }

    }
    /// <summary>
    /// 调用SDK统计充值信息
    /// </summary>
    /// <param name="role_id">角色ID</param>
    /// <param name="server_id">角色所属服务器</param>
    /// <param name="role_level">角色等级</param>
    /// <param name="game_code">公司统一的游戏编号</param>
    /// <param name="pay_money">充值的金额</param>
    /// <param name="pay_date">充值时间</param>
    /// <param name="order_id">充值流水ID</param>
    public void recharge(string role_id, string server_id, string role_level, string game_code, string pay_money,string pay_date, string order_id)
    {
        UnityEngine.Debug.Log("recharge " + role_id + " " + server_id + " " + role_level + " " + game_code + " " + pay_money + " " + pay_date + " " + order_id + " ");
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Seven values in order; pay_money travels as text, so its unit and decimal format
                // are whatever the caller passes.
                jo.Call("recharge", role_id, server_id, role_level, game_code, pay_money, pay_date, order_id);
            }
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("recharge " + e.Message);
        }

    }
    /// <summary>
    /// 调用SDK统计道具/货币信息
    /// </summary>
    /// <param name="role_id">角色ID</param>
    /// <param name="server_id">角色所属服务器</param>
    /// <param name="product_type">道具类型,1为游戏币/2为道具/3为虚拟币</param>
    /// <param name="product_id">道具ID</param>
    /// <param name="buy_num">购买数量</param>
    /// <param name="buy_date">购买时间</param>
    public void buyExtras(string role_id, string server_id, string product_type, string product_id, string buy_num, string buy_date)
    {
        UnityEngine.Debug.Log("buyExtras " + role_id + " " + server_id + " " + product_type + " " + product_id + " " + buy_num + " " + buy_date + " ");
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // product_type and buy_num are forwarded as strings without parsing, so the Java
                // side receives them exactly as given.
                jo.Call("buyExtras", role_id, server_id, product_type, product_id, buy_num, buy_date);
            }
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("buyExtras " + e.Message);
        }

    }




    #region 以下接口没有用到
    //角色初始化成功时调用 
    private void TJRegister(string json)
    {
    }

    //角色创建成功时调用
    private void TJ_CreateRole(string json)
    {
    }
    //角色登录成功时调用
    private void TJ_LogIn(string json)
    {
    }
    //角色注销登出时调用  
    private void TJ_LogOut(string json)
    {
    }

    //调用SDK统计充值信息 
    private void TJ_Recharge(string json)
    {
    }
    //调用SDK统计道具/货币信息  
    private void TJ_BuyExtras(string json)
    {
    }
    #endregion

}
