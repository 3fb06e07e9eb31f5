/*
 * Sends screen-view events to Google Tag Manager. The constructor stores a TagManager in a static
 * field with verbose logging on. Each Track_App_Page call then loads the container on a
 * thread-pool task, and a successful load pushes an openScreen event with the store, app version
 * and page name to the data layer. ContainerHolderSingleton is a static slot holding one container
 * holder, with a getter and a setter.
 */
using System;
using System.Threading.Tasks;

using DrataLix.Core;

using DrataLix.Droid;
using Java.Util;
using Java.Util.Concurrent;
using Android.Runtime;
using Android.Gms.Common.Apis;
using Android.Gms.Tagmanager;

[assembly: Xamarin.Forms.Dependency(typeof(DrataLix.Droid.GoogleTagManagerService))]

namespace DrataLix.Droid
{
    public class ContainerHolderSingleton
    {
        static IContainerHolder _containerHolder;

        private ContainerHolderSingleton()
        {
        }

        public static IContainerHolder GetContainerHolder()
        {
            return _containerHolder;
        }

        public static void SetContainerHolder(IContainerHolder containerHolder)
        {
            _containerHolder = containerHolder;
        }
    }


    public class GoogleTagManagerService : IGoogleTagManager

    {
        /// <summary>
        /// Static, so every service instance and every callback share the TagManager from the most
        /// recently constructed service.
        /// </summary>
        static TagManagerClass _tagManager;

        public GoogleTagManagerService()
        {
            _tagManager = TagManagerClass.GetInstance(MainActivity.AppContext);
            _tagManager.SetVerboseLoggingEnabled(true);

        }

        public Task Track_App_Page(string PageNameToTrack)
        {
            return Task.Run(() =>
            {
                // The load prefers a non-default container and falls back to the bundled raw
                // default. Its result callback has a two-second timeout.
                if (_tagManager != null)
                    _tagManager.LoadContainerPreferNonDefault(Core.Constants.AndroidGoogleTagManagerContainerId, Resource.Raw.gtm_default_container).SetResultCallback(new TagManagerResultCallback(PageNameToTrack), 2, TimeUnit.Seconds);
            });
        }

        private class TagManagerResultCallback : Java.Lang.Object, IResultCallback
        {
            // The page this load was requested for, so each callback reports its own page.
            readonly string _pageName;

            public TagManagerResultCallback(string pageName)
            {
                _pageName = pageName;
            }

            //If Google Tag Installation successfully grabbed and loaded, push the details up to GTM to be picked up by Google Analytics
            public void OnResult(Java.Lang.Object result)
            {
                // The result is cast to a container holder, and a load whose status is not success
                // pushes nothing.
                var containerHolder = result.JavaCast<IContainerHolder>();

                if (containerHolder.Status.IsSuccess)
                {
                    _tagManager.DataLayer.Push(DataLayer.MapOf("event", "openScreen",
                                                               "nameplate", Constants.store,
                                                               "appDisplayVersion", Constants.AndroidAppVersion,
                                                               "content-name", _pageName));
                }
            }
        }
    }
}
