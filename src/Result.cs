namespace TalreTo
{
    /// <summary>
    /// The outcome of a database call. Data holds the new identity after an insert.
    /// </summary>
    public class Result
    {
        public ResultState State { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }
    }

    public class Result<T>
    {
        public ResultState State { get; set; }
        public string Message { get; set; }
        public T Data { get; set; }
    }
}
