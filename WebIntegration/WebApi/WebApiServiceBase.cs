using System;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>
    /// A client of one area of the cloud service. A call that fails raises OperationFailed with the
    /// server's message and gives the default value (false, null).
    /// </summary>
    public abstract class WebApiServiceBase
    {
        public event EventHandler<ResponseFailedEventArgs> OperationFailed;

        protected T Call<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (WebApiException e)
            {
                OperationFailed?.Invoke(this, new ResponseFailedEventArgs(e.Message));
                return default;
            }
        }

        /// <summary>Runs a call whose answer is not needed; true when it succeeded.</summary>
        protected bool Call(Action call) => Call(() => { call(); return true; });
    }
}
