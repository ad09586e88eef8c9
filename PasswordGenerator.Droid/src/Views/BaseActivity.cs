/*
 * Shared base for the app's MvvmCross activities. On create it applies the theme, blocks
 * screenshots, initialises MAUI platform services and subscribes to the view model's keyboard-hide
 * event, which it unsubscribes on destroy. Back handling can need two presses within two seconds
 * before finishing. Helpers set up the toolbar, fetch translations and tune RecyclerViews.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.AppBar;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using PasswordGenerator.Core.ViewModel;
using PasswordGenerator.Model.Enums;
using AndroidUri = Android.Net.Uri;
using Platform = Microsoft.Maui.ApplicationModel.Platform;

namespace PasswordGenerator.Droid.Views
{
    public abstract class BaseActivity<T> : MvxActivity<T> where T : class, IMvxViewModel
    {
        /// <summary>
        /// Null when the view model is not a BaseViewModel, and most members below dereference it
        /// without checking.
        /// </summary>
        public BaseViewModel BaseViewModel => ViewModel as BaseViewModel;
        public string TAG { get => GetType().Name; }
        public bool DoubleClickToCloseView { get; set; }
        
        private bool _doubleBackToExitPressedOnce;

        protected override void OnCreate(Bundle bundle)
        {
            // Applied before base.OnCreate so the theme is in place before the base class builds
            // any views.
            AndroidHelper.SetTheme(this);
            
            base.OnCreate(bundle);
            
            // The Secure flag hides window contents from screenshots, screen recording and the
            // recent-apps preview.
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            Platform.Init(this, bundle);
            // Paired with the removal in OnDestroy so the view model holds no handler on a
            // destroyed activity.
            BaseViewModel.HideKeyboardEvent += HideKeyboardEvent_Handler;
        }

        protected override void OnDestroy()
        {
            BaseViewModel.HideKeyboardEvent -= HideKeyboardEvent_Handler;
            base.OnDestroy();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home is the toolbar's up arrow, shown when SetToolbar is called with true.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            BaseViewModel.LogTrace(nameof(OnBackPressed));
            
            if (DoubleClickToCloseView)
            {
                DoubleClickToClose();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// Needs a layout with a toolbar id; a missing toolbar or any exception is only logged, so
        /// the screen still opens without an action bar.
        /// </summary>
        public void SetToolbar(bool isArrowVisible = false)
        {
            try
            {
                Android.Util.Log.Debug(TAG, nameof(SetToolbar));
                
                var toolbar = FindViewById<MaterialToolbar>(Resource.Id.toolbar);

                if (toolbar is not null)
                {
                    SetSupportActionBar(toolbar);
                    SupportActionBar.SetDisplayHomeAsUpEnabled(isArrowVisible);
                    AndroidHelper.SetColorFilter(this, toolbar.NavigationIcon);
                    AndroidHelper.SetColorFilter(this, toolbar.OverflowIcon);
                }
                else
                {
                    Android.Util.Log.Warn(TAG, "Toolbar is null");
                }
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error(TAG, ex.Message);
            }
        }

        protected string GetTranslation(LanguageKey languageKey)
        {
            return BaseViewModel.GetTranslation(languageKey);
        }

        protected void OptimizeRecyclerView(AndroidX.RecyclerView.Widget.RecyclerView recyclerView)
        {
            recyclerView.HasFixedSize = true;
            // Keeps up to 20 off-screen item views ready for reuse before they are recycled.
            recyclerView.SetItemViewCacheSize(20);
        }

        private void DoubleClickToClose()
        {
            // A second press within the two-second window closes the activity; the first press
            // only arms the flag and shows a hint.
            if (_doubleBackToExitPressedOnce)
            {
                Finish();
            }
            else
            {
                _doubleBackToExitPressedOnce = true;
                BaseViewModel.ShowToast(GetTranslation(LanguageKey.Click_agian_to_exit), false);

                // Clears the flag after 2000 ms on a thread-pool thread, so a press after that
                // starts over.
                Task.Run(async () =>
                {
                    await Task.Delay(2000);
                    _doubleBackToExitPressedOnce = false;
                });
            }
        }

        public void HideKeyboardEvent_Handler(object sender, EventArgs e)
        {
            AndroidHelper.HideKeyboard(this);
        }
    }
}
