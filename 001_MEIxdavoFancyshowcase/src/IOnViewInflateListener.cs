/*
 * Binds a Java listener interface so .NET code can receive a callback carrying an inflated Android
 * View.
 */
using Android.Runtime;
using Android.Views;

namespace ME.Ixdavo.Fancyshowcase
{
    [global::Android.Runtime.Register ("me/ixdavo/fancyshowcase/OnViewInflateListener", "", "ME.Ixdavo.Fancyshowcase.IOnViewInflateListenerInvoker")]
    public interface IOnViewInflateListener : global::Android.Runtime.IJavaObject {

        /// <summary>
        /// The JNI signature means one android.view.View argument and a void return.
        /// </summary>
        [global::Android.Runtime.Register ("onViewInflated", "(Landroid/view/View;)V", "GetOnViewInflated_Landroid_view_View_Handler:ME.Ixdavo.Fancyshowcase.IOnViewInflateListenerInvoker, FancyShowCaseView")]
        void OnViewInflated (global::Android.Views.View p0);
    }
}
