/*
 * A request to terminate something named by an identifier, with a reason, and the reply saying
 * whether it was terminated and why.
 */
namespace LanraBex.Shared.Data
{
    public class TerminateRequest
    {
        public string Identifier { get; set; }
        public string Reason { get; set; }
    }
    public class TerminateResponse
    {
        public string Identifier { get; set; }
        public bool isTerminated { get; set; }
        public string Reason { get; set; }
    }
}
