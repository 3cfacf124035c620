//http请求成功后的回调
public delegate void HttpCallback(bool isSuccess/*是否成功*/, byte[] data/*请求内容*/);
