// Own type missing from the first commit: log kinds of batch work, written from AsyncEvaluationReader's call.
namespace BriteNo.EvaluationNew
{
    public static class BatchLog
    {
        public const string FILE_RECEIVED = "FileReceived";
    }
}
