using System;

namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>A call to the cloud service that failed, with the message to show.</summary>
    public class ResponseFailedEventArgs : EventArgs
    {
        public string Message { get; }

        /// <summary>The message in the user's language; the service's messages are already translated.</summary>
        public string TranslatedErrorMessage => Message;

        public ResponseFailedEventArgs(string message)
        {
            Message = message;
        }
    }
}
