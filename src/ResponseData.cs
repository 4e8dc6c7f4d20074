namespace QuaviNia.XTime;

/// <summary>
/// The wrapper every card route answers with: a failure carries a message and no data.
/// </summary>
public class ResponseData<T>
{
    public bool Success { get; set; }

    public string? Message { get; set; }

    public T? Data { get; set; }

    public static ResponseData<T> Ok(T data)
    {
        return new ResponseData<T> { Success = true, Data = data };
    }

    public static ResponseData<T> Fail(string message)
    {
        return new ResponseData<T> { Success = false, Message = message };
    }
}
