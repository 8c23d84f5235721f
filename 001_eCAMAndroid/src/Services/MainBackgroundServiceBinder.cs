/*
 * Android Binder that keeps the MainBackgroundService given at construction and returns it to any
 * caller holding this binder.
 */
using Android.OS;

namespace eCAM.Android.Services
{
    public class MainBackgroundServiceBinder : Binder
    {

        readonly MainBackgroundService service;
        public MainBackgroundServiceBinder(MainBackgroundService service)
        {
            this.service = service;
        }

        public MainBackgroundService GetMainBackgroundService()
        {
            return service;
        }
    }
}
