//加载结果
public enum LoadingResult
{
    /// <summary>
    /// Succeed is 0, so an unset LoadingResult reads as success.
    /// </summary>
    Succeed,
    Failed,
}
