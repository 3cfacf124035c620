//加载结束回调
public delegate void LoadingCallBack(LoadingResult result);
