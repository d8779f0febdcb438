using System;
using Unity;

namespace PriceWatch.Infrastructure
{
    /// <summary>
    /// Wraps the Common Service Locator, with a safe error handling policy.
    /// </summary>
    public static class SafeServiceLocator<TDependency>
    {
        public static TDependency GetService()
        {
            TDependency service;

            // For a better error than throwing a NRE when the locator hasn't been initialized, we provide a better exception.

            try
            {
                // The NullReferenceException catch must stay ahead of the general one; C# rejects
                // a catch made unreachable by a broader earlier one.
                service = Global.Container.Resolve<TDependency>();
            }
            catch (NullReferenceException)
            {
                throw new NullReferenceException(
                    "ServiceLocator has not been initialized; I was trying to retrieve " + typeof(TDependency).ToString());
            }
            //以下异常会在所需服务没有被定位器内的CSL适配器注册时抛出
            catch (Exception exc)
            {
                // The original exception is kept as the inner exception and its message appended.
                throw new Exception(
                    "The needed dependency of type " + typeof(TDependency).Name +
                    " could not be located with the ServiceLocator. You'll need to register it with the Common Service Locator (CSL) via your IoC's CSL adapter. " + exc.Message, exc);
            }

            return service;
        }
    }
}
