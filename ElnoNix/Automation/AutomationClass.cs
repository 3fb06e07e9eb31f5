/*
 * Binds a Java automation component to C#: each public virtual method forwards its call across JNI
 * to the same-named Java method on the wrapped object, and a static handler lets Java call back
 * into a C# override. Every Java method has four parts here: a method ID cached on first use, the
 * public wrapper, a handler factory that builds a delegate once, and a static n_ entry point that
 * turns JNI handles back into managed objects. A wrapper turns its arguments into JValues, makes
 * the call, wraps any result and deletes the local references it created. Each wrapper compares
 * its runtime type with ThresholdType to choose a virtual or a nonvirtual call, so a C# subclass
 * reaches the Java code rather than looping through its own override. A nested abstract runnable
 * and its invoker apply the same scheme to Java runnables of this component.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

using Java.Lang;
using Java.Util;
using Java.Nio;

using Object = Java.Lang.Object;

namespace ElnoNix.Automation
{
    /// <summary>
    /// Managed peer of the Java Automation class. DoNotGenerateAcw stops a Java wrapper class being
    /// produced for this exact type, so the existing Java class is used as it is. C# subclasses
    /// still get their own Java peers, which is why every method below checks the runtime type
    /// before it calls.
    /// </summary>
    [global::Android.Runtime.Register("com/elnonix/automation/Automation", DoNotGenerateAcw = true)]
    public class AutomationClass : global::ElnoNix.AirshipComponent
    {
        /// <summary>
        /// Registered against the Java static field of the same name. Because it is a C# const, the
        /// value 100 is compiled into every assembly that reads it, so a change here only reaches
        /// callers once they are rebuilt.
        /// </summary>
        [global::Android.Runtime.Register("SCHEDULES_LIMIT")]
        public const long SchedulesLimit = 100;

        /// <summary>
        /// JNI class reference for com/elnonix/automation/Automation. It is declared new so that it
        /// hides the base binding's field and this type keeps its own class. It stays zero until
        /// class_ref first resolves it.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// FindClass fills java_class_handle on the first read and returns the stored handle after
        /// that. Every method ID lookup in this class goes through it, so all of them share one
        /// class reference.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/elnonix/automation/Automation", ref java_class_handle);
            }
        }

        /// <summary>
        /// The Java class that the nonvirtual calls below are bound to. They only take that path
        /// when the runtime type is a C# subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Every wrapper compares GetType() with this type. When they are equal the object is
        /// exactly AutomationClass, so an ordinary virtual JNI call is correct.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(AutomationClass); }
        }

        /// <summary>
        /// Wraps a Java object that already exists. transfer says whether this peer takes over the
        /// JNI reference or leaves it with the caller. The runtime uses this constructor when Java
        /// hands an Automation instance to managed code.
        /// </summary>
        protected AutomationClass(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Method ID of the five-argument Java constructor. It is looked up once and reused each
        /// time an exact AutomationClass is built.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Lcom_elnonix_AirshipConfigOptions_Lcom_elnonix_analytics_Analytics_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.automation']/class[@name='Automation']/constructor[@name='Automation' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.elnonix.AirshipConfigOptions'] and parameter[3][@type='com.elnonix.analytics.Analytics'] and parameter[4][@type='com.elnonix.PreferenceDataStore'] and parameter[5][@type='com.elnonix.ActivityMonitor']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/analytics/Analytics;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/ActivityMonitor;)V", "")]
        public unsafe AutomationClass(global::Android.Content.Context p0, global::ElnoNix.AirshipConfigOptions p1, global::ElnoNix.Analytics.AnalyticsClass p2, global::ElnoNix.PreferenceDataStore p3, global::ElnoNix.ActivityMonitor p4) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the Java object was created first and this managed peer
            // is being attached to it. Construction stops here so that no second Java object is
            // made.
            if (Handle != IntPtr.Zero)
                return;

            // The arguments live on the stack only while this constructor runs. Each JValue
            // carries the handle its wrapper already owns, so no local references are created and
            // none have to be deleted.
            JValue* __args = stackalloc JValue[5];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            __args[3] = new JValue(p3);
            __args[4] = new JValue(p4);
            // A C# subclass has a Java peer class of its own, and the new object must be of that
            // class for Java calls to reach the subclass's overrides. It is therefore created from
            // GetType() and the signature, not from the fixed Automation class.
            if (GetType() != typeof(AutomationClass))
            {
                // StartCreateInstance allocates the object, and SetHandle takes over its local
                // reference. Only then does FinishCreateInstance run the Java constructor, so any
                // callback the constructor makes already finds this managed peer.
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/analytics/Analytics;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/ActivityMonitor;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/analytics/Analytics;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/ActivityMonitor;)V", __args);
                return;
            }

            // The constructor ID is resolved lazily and kept in the static field, so repeated
            // constructions of the exact type skip the JNI lookup.
            if (id_ctor_Landroid_content_Context_Lcom_elnonix_AirshipConfigOptions_Lcom_elnonix_analytics_Analytics_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Lcom_elnonix_AirshipConfigOptions_Lcom_elnonix_analytics_Analytics_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/analytics/Analytics;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/ActivityMonitor;)V");
            // This is the exact-type path. It follows the same two-phase order against class_ref
            // and the cached ID: allocate, store the handle, then run the constructor.
            SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Lcom_elnonix_AirshipConfigOptions_Lcom_elnonix_analytics_Analytics_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_elnonix_AirshipConfigOptions_Lcom_elnonix_analytics_Analytics_Lcom_elnonix_PreferenceDataStore_Lcom_elnonix_ActivityMonitor_, __args);
        }

        #region Methods

        /// <summary>
        /// Delegate handed out by GetGetSchedulesHandler. It is held in a static field so it stays
        /// alive, and is not collected, for as long as Java may call the native entry point built
        /// from it.
        /// </summary>
        private static Delegate cb_getSchedules;
        /// <summary>
        /// Method ID of Java getSchedules(). It is zero until the getter first runs.
        /// </summary>
        static IntPtr id_getSchedules;
#pragma warning disable 1591

        /// <summary>
        /// Every read makes a new JNI call to Java getSchedules() and wraps the java.util.List it
        /// returns. Callers that need the list several times should keep the result rather than
        /// read the property again in a loop.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionSchedule> Schedules
        {
            [global::Android.Runtime.Register("getSchedules", "()Ljava/util/List;", "GetGetSchedulesHandler")]
            get
            {
                // The lookup goes against class_ref, not ThresholdClass, so the cached ID always
                // refers to the Automation method. That is the one the exact-type branch calls.
                if (id_getSchedules == IntPtr.Zero)
                    id_getSchedules = JNIEnv.GetMethodID(class_ref, "getSchedules", "()Ljava/util/List;");

                // For the exact type, a virtual call through the cached ID. For a subclass, the
                // nonvirtual call through ThresholdClass runs the Java implementation itself. A
                // virtual call there would dispatch to the subclass's Java override, come back
                // into this getter and recurse. The subclass branch looks its method ID up again
                // on every call.
                if (GetType() == ThresholdType)
                    return global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getSchedules), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSchedules", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The Register attribute on the getter names this factory. It builds the wrapped delegate
        /// once and returns the same instance on later requests.
        /// </summary>
        private static Delegate GetGetSchedulesHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetSchedules so that an exception thrown in
            // managed code is handled at the JNI boundary rather than escaping straight into the
            // Java caller.
            if (cb_getSchedules == null)
                cb_getSchedules = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSchedules);
            return cb_getSchedules;
        }

        /// <summary>
        /// Java calls this when a C# subclass overrides Schedules. It finds the managed peer
        /// without taking over the JNI reference and reads the virtual property, so the override
        /// runs. It then returns the list to Java as a new local reference.
        /// </summary>
        private static IntPtr n_GetSchedules(IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.ToLocalJniHandle(Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Schedules);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for Java calls into a C# override of Cancel(string). It is created once by its
        /// handler factory.
        /// </summary>
        static Delegate cb_cancel_Ljava_lang_String_;
        /// <summary>
        /// Method ID of Java cancel(String). Cancel(IList&lt;string&gt;) has a separate ID because
        /// its JNI signature differs.
        /// </summary>
        static IntPtr id_cancel_Ljava_lang_String_;
#pragma warning disable 1591

        /// <summary>
        /// Turns one string into a Java string and calls cancel(String) on the wrapped object.
        /// Whatever the Java method does with it happens on the Java side; this wrapper returns
        /// nothing.
        /// </summary>
        [global::Android.Runtime.Register("cancel", "(Ljava/lang/String;)V", "GetCancel_Ljava_lang_String_Handler")]
        public virtual unsafe void Cancel(string p0)
        {
            // Resolved against class_ref on the first call only. After that, the exact-type branch
            // reuses the stored ID.
            if (id_cancel_Ljava_lang_String_ == IntPtr.Zero)
                id_cancel_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "cancel", "(Ljava/lang/String;)V");
            // NewString creates a local reference that this method owns. The finally block deletes
            // it whether the Java call returns or throws, so repeated calls on a long-lived thread
            // do not fill the local reference table.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // One JValue slot holds the string handle. The array is stack memory and is gone
                // when the method returns, so nothing needs freeing beyond the local reference.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // The same exact-type check decides dispatch here. A subclass gets a nonvirtual
                // call so that its own override is not re-entered from Java.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_cancel_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cancel", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                // This is the only reference the method created. Deleting it after the call is
                // safe because Java has finished with the argument by the time CallVoidMethod
                // returns.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Named in the Register attribute above. The runtime asks it for a delegate when it
        /// connects a subclass's Java override to managed code.
        /// </summary>
        private static Delegate GetCancel_Ljava_lang_String_Handler()
        {
            if (cb_cancel_Ljava_lang_String_ == null)
                cb_cancel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Cancel_Ljava_lang_String_);
            return cb_cancel_Ljava_lang_String_;
        }

        /// <summary>
        /// JNI entry point for a Java call into an overridden Cancel(string). Its parameters are
        /// the JNI environment, the Java object and the string argument.
        /// </summary>
        private static void n_Cancel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // GetObject with DoNotTransfer finds or wraps the managed peer but leaves the
            // reference with the JNI caller, which still owns it.
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string is copied into a managed string, again without taking its reference.
            // The caller releases native_p0 when this method returns.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Cancel(p0);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for Java calls into an overridden Cancel(IList&lt;string&gt;). It is built once
        /// and then reused.
        /// </summary>
        static Delegate cb_cancel_Ljava_util_List_;
        /// <summary>
        /// Method ID of Java cancel(List), which is distinct from the single-string overload's ID.
        /// </summary>
        static IntPtr id_cancel_Ljava_util_List_;
#pragma warning disable 1591

        /// <summary>
        /// Sends a list of strings to Java cancel(List) in one JNI call, rather than calling
        /// Cancel(string) once per item.
        /// </summary>
        [global::Android.Runtime.Register("cancel", "(Ljava/util/List;)V", "GetCancel_Ljava_util_List_Handler")]
        public virtual unsafe void Cancel(global::System.Collections.Generic.IList<string> p0)
        {
            if (id_cancel_Ljava_util_List_ == IntPtr.Zero)
                id_cancel_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "cancel", "(Ljava/util/List;)V");
            // JavaList<string>.ToLocalJniHandle gives a local reference to a java.util.List for
            // p0. The method owns that reference, so the finally block deletes it.
            IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // Same dispatch rule as the other wrappers: virtual for the exact type, nonvirtual
                // through ThresholdClass for a subclass.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_cancel_Ljava_util_List_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cancel", "(Ljava/util/List;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Factory for the list overload's delegate. Its Action has three IntPtr parameters:
        /// environment, object and list.
        /// </summary>
        private static Delegate GetCancel_Ljava_util_List_Handler()
        {
            if (cb_cancel_Ljava_util_List_ == null)
                cb_cancel_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Cancel_Ljava_util_List_);
            return cb_cancel_Ljava_util_List_;
        }

        /// <summary>
        /// Runs when Java calls cancel(List) on a C# subclass that overrides
        /// Cancel(IList&lt;string&gt;).
        /// </summary>
        private static void n_Cancel_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle with DoNotTransfer wraps the incoming java.util.List without taking
            // its reference. The override therefore works on a wrapper over the Java list the
            // caller passed.
            global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Cancel(p0);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of CancelAll, kept in a static field once created.
        /// </summary>
        static Delegate cb_cancelAll;
        /// <summary>
        /// Method ID of the no-argument Java cancelAll().
        /// </summary>
        static IntPtr id_cancelAll;
#pragma warning disable 1591

        /// <summary>
        /// Calls Java cancelAll() with no arguments. With no JValues and no local references, no
        /// try/finally is needed.
        /// </summary>
        [global::Android.Runtime.Register("cancelAll", "()V", "GetCancelAllHandler")]
        public virtual unsafe void CancelAll()
        {
            if (id_cancelAll == IntPtr.Zero)
                id_cancelAll = JNIEnv.GetMethodID(class_ref, "cancelAll", "()V");

            // The exact-type check still applies to a method without arguments. A subclass that
            // overrides CancelAll and calls base reaches Java through the nonvirtual branch.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_cancelAll);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cancelAll", "()V"));
        }

        /// <summary>
        /// Builds the CancelAll delegate on the first request. Later requests return the stored
        /// one.
        /// </summary>
        private static Delegate GetCancelAllHandler()
        {
            if (cb_cancelAll == null)
                cb_cancelAll = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_CancelAll);
            return cb_cancelAll;
        }

        /// <summary>
        /// Java entry point for an overridden CancelAll. It only has to recover the managed peer
        /// before calling the virtual method.
        /// </summary>
        private static void n_CancelAll(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CancelAll();
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of CancelAllAsync.
        /// </summary>
        static Delegate cb_cancelAllAsync;
        /// <summary>
        /// Method ID of Java cancelAllAsync(), resolved separately from cancelAll().
        /// </summary>
        static IntPtr id_cancelAllAsync;
#pragma warning disable 1591

        /// <summary>
        /// Binds Java cancelAllAsync(). This wrapper returns as soon as that Java call returns and
        /// gives the caller no result or completion signal.
        /// </summary>
        [global::Android.Runtime.Register("cancelAllAsync", "()V", "GetCancelAllAsyncHandler")]
        public virtual unsafe void CancelAllAsync()
        {
            if (id_cancelAllAsync == IntPtr.Zero)
                id_cancelAllAsync = JNIEnv.GetMethodID(class_ref, "cancelAllAsync", "()V");

            // Dispatch follows the same exact-type rule as CancelAll. Only the Java method name
            // and the cached ID differ.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_cancelAllAsync);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cancelAllAsync", "()V"));
        }

        /// <summary>
        /// Factory for the CancelAllAsync delegate. It has the same shape as the CancelAll factory.
        /// </summary>
        private static Delegate GetCancelAllAsyncHandler()
        {
            if (cb_cancelAllAsync == null)
                cb_cancelAllAsync = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_CancelAllAsync);
            return cb_cancelAllAsync;
        }

        /// <summary>
        /// Java entry point for an overridden CancelAllAsync. It recovers the peer without taking
        /// over the reference and calls the virtual method.
        /// </summary>
        private static void n_CancelAllAsync(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CancelAllAsync();
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of the string form of CancelAsync.
        /// </summary>
        static Delegate cb_cancelAsync_Ljava_lang_String_;
        /// <summary>
        /// Method ID of Java cancelAsync(String). The list form has its own ID below.
        /// </summary>
        static IntPtr id_cancelAsync_Ljava_lang_String_;
#pragma warning disable 1591

        /// <summary>
        /// Single-string form of cancelAsync. The argument handling and cleanup match
        /// Cancel(string), but the Java method called is cancelAsync.
        /// </summary>
        [global::Android.Runtime.Register("cancelAsync", "(Ljava/lang/String;)V", "GetCancelAsync_Ljava_lang_String_Handler")]
        public virtual unsafe void CancelAsync(string p0)
        {
            if (id_cancelAsync_Ljava_lang_String_ == IntPtr.Zero)
                id_cancelAsync_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "cancelAsync", "(Ljava/lang/String;)V");
            // Another owned local reference. It must be deleted in the finally block below
            // whatever the outcome of the call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // The virtual call uses the ID cached from class_ref. The nonvirtual call looks up
                // ThresholdClass's method ID each time, which costs one JNI lookup per subclass
                // call.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_cancelAsync_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cancelAsync", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                // Frees the Java string as soon as the call finishes, because local references
                // only go away by themselves when the outer JNI frame returns.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Builds and stores the delegate for the string form of CancelAsync.
        /// </summary>
        private static Delegate GetCancelAsync_Ljava_lang_String_Handler()
        {
            if (cb_cancelAsync_Ljava_lang_String_ == null)
                cb_cancelAsync_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_CancelAsync_Ljava_lang_String_);
            return cb_cancelAsync_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry point for an overridden CancelAsync(string). It copies the Java string into a
        /// managed one before calling the override.
        /// </summary>
        private static void n_CancelAsync_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CancelAsync(p0);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of the list form of CancelAsync.
        /// </summary>
        static Delegate cb_cancelAsync_Ljava_util_List_;
        /// <summary>
        /// Method ID of Java cancelAsync(List).
        /// </summary>
        static IntPtr id_cancelAsync_Ljava_util_List_;
#pragma warning disable 1591

        /// <summary>
        /// List form of cancelAsync. Every string in p0 goes to Java in one java.util.List and one
        /// call.
        /// </summary>
        [global::Android.Runtime.Register("cancelAsync", "(Ljava/util/List;)V", "GetCancelAsync_Ljava_util_List_Handler")]
        public virtual unsafe void CancelAsync(global::System.Collections.Generic.IList<string> p0)
        {
            if (id_cancelAsync_Ljava_util_List_ == IntPtr.Zero)
                id_cancelAsync_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "cancelAsync", "(Ljava/util/List;)V");
            // The list conversion gives a local reference that this method owns. It is released in
            // the finally block, as in Cancel(IList<string>).
            IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // The exact-type check picks virtual or nonvirtual dispatch, as in every other
                // wrapper here.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_cancelAsync_Ljava_util_List_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cancelAsync", "(Ljava/util/List;)V"), __args);
            }
            finally
            {
                // Deleted even if the Java call throws, so a failing call does not leave a
                // reference behind.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Factory for the list CancelAsync delegate. It is kept in a static field so the delegate
        /// outlives the native registration.
        /// </summary>
        private static Delegate GetCancelAsync_Ljava_util_List_Handler()
        {
            if (cb_cancelAsync_Ljava_util_List_ == null)
                cb_cancelAsync_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_CancelAsync_Ljava_util_List_);
            return cb_cancelAsync_Ljava_util_List_;
        }

        /// <summary>
        /// Java entry point for an overridden CancelAsync(IList&lt;string&gt;). It wraps the
        /// incoming list without taking its reference.
        /// </summary>
        private static void n_CancelAsync_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CancelAsync(p0);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of CancelGroup.
        /// </summary>
        static Delegate cb_cancelGroup_Ljava_lang_String_;
        /// <summary>
        /// Method ID of Java cancelGroup(String).
        /// </summary>
        static IntPtr id_cancelGroup_Ljava_lang_String_;
#pragma warning disable 1591

        /// <summary>
        /// Passes one group string to Java cancelGroup(String). It uses the same local-reference
        /// handling as Cancel(string).
        /// </summary>
        [global::Android.Runtime.Register("cancelGroup", "(Ljava/lang/String;)V", "GetCancelGroup_Ljava_lang_String_Handler")]
        public virtual unsafe void CancelGroup(string p0)
        {
            if (id_cancelGroup_Ljava_lang_String_ == IntPtr.Zero)
                id_cancelGroup_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "cancelGroup", "(Ljava/lang/String;)V");
            // The group string becomes an owned local reference. It is deleted in the finally
            // block.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // A subclass that overrides CancelGroup and calls base takes the nonvirtual
                // branch, which reaches the Java implementation directly.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_cancelGroup_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cancelGroup", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Builds the CancelGroup delegate once. It is reused for every later registration request.
        /// </summary>
        private static Delegate GetCancelGroup_Ljava_lang_String_Handler()
        {
            if (cb_cancelGroup_Ljava_lang_String_ == null)
                cb_cancelGroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_CancelGroup_Ljava_lang_String_);
            return cb_cancelGroup_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry point for an overridden CancelGroup. It reads the Java string without taking
        /// its reference, then calls the virtual method.
        /// </summary>
        private static void n_CancelGroup_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CancelGroup(p0);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of CancelGroupAsync.
        /// </summary>
        static Delegate cb_cancelGroupAsync_Ljava_lang_String_;
        /// <summary>
        /// Method ID of Java cancelGroupAsync(String).
        /// </summary>
        static IntPtr id_cancelGroupAsync_Ljava_lang_String_;
#pragma warning disable 1591

        /// <summary>
        /// Binds Java cancelGroupAsync(String). Like CancelGroup, it returns nothing to the C#
        /// caller.
        /// </summary>
        [global::Android.Runtime.Register("cancelGroupAsync", "(Ljava/lang/String;)V", "GetCancelGroupAsync_Ljava_lang_String_Handler")]
        public virtual unsafe void CancelGroupAsync(string p0)
        {
            if (id_cancelGroupAsync_Ljava_lang_String_ == IntPtr.Zero)
                id_cancelGroupAsync_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "cancelGroupAsync", "(Ljava/lang/String;)V");
            // Owned local reference for the group string. The finally block frees it.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // Dispatch follows the exact-type rule. The nonvirtual branch resolves
                // cancelGroupAsync on ThresholdClass at each call.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_cancelGroupAsync_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cancelGroupAsync", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Factory for the CancelGroupAsync delegate.
        /// </summary>
        private static Delegate GetCancelGroupAsync_Ljava_lang_String_Handler()
        {
            if (cb_cancelGroupAsync_Ljava_lang_String_ == null)
                cb_cancelGroupAsync_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_CancelGroupAsync_Ljava_lang_String_);
            return cb_cancelGroupAsync_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry point for an overridden CancelGroupAsync. Its conversions match the
        /// CancelGroup entry point.
        /// </summary>
        private static void n_CancelGroupAsync_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CancelGroupAsync(p0);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of GetSchedule.
        /// </summary>
        static Delegate cb_getSchedule_Ljava_lang_String_;
        /// <summary>
        /// Method ID of Java getSchedule(String), whose return type is ActionSchedule.
        /// </summary>
        static IntPtr id_getSchedule_Ljava_lang_String_;
#pragma warning disable 1591

        /// <summary>
        /// Looks up one schedule through Java getSchedule(String). The returned Java object is
        /// wrapped as an ActionSchedule.
        /// </summary>
        [global::Android.Runtime.Register("getSchedule", "(Ljava/lang/String;)Lcom/elnonix/automation/ActionSchedule;", "GetGetSchedule_Ljava_lang_String_Handler")]
        public virtual unsafe global::ElnoNix.Automation.ActionSchedule GetSchedule(string p0)
        {
            if (id_getSchedule_Ljava_lang_String_ == IntPtr.Zero)
                id_getSchedule_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getSchedule", "(Ljava/lang/String;)Lcom/elnonix/automation/ActionSchedule;");
            // Only the argument string needs freeing. The returned object's reference passes to
            // the wrapper built from it.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                global::ElnoNix.Automation.ActionSchedule __ret;
                // GetObject with TransferLocalRef takes over the local reference that the call
                // returned. It yields the existing managed peer for that Java object, or a new
                // wrapper if there is none.
                if (GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.ActionSchedule>(JNIEnv.CallObjectMethod(Handle, id_getSchedule_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.ActionSchedule>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSchedule", "(Ljava/lang/String;)Lcom/elnonix/automation/ActionSchedule;"), __args), JniHandleOwnership.TransferLocalRef);
                // The return sits inside the try block, so the finally block still deletes the
                // argument string after the result has been wrapped.
                return __ret;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Its Func has four IntPtr parameters, because the Java method returns an object handle.
        /// </summary>
        private static Delegate GetGetSchedule_Ljava_lang_String_Handler()
        {
            if (cb_getSchedule_Ljava_lang_String_ == null)
                cb_getSchedule_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetSchedule_Ljava_lang_String_);
            return cb_getSchedule_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry point for an overridden GetSchedule. The managed result has to become a JNI
        /// handle before Java can receive it.
        /// </summary>
        private static IntPtr n_GetSchedule_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.ToLocalJniHandle gives Java a new local reference to the schedule's Java
            // object and leaves the managed wrapper's own reference as it was.
            return JNIEnv.ToLocalJniHandle(__this.GetSchedule(p0));
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of GetScheduleAsync.
        /// </summary>
        static Delegate cb_getScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_;
        /// <summary>
        /// Method ID of Java getScheduleAsync(String, ResultCallback).
        /// </summary>
        static IntPtr id_getScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_;
#pragma warning disable 1591

        /// <summary>
        /// Sends a string and a result callback to Java getScheduleAsync. The wrapper itself
        /// returns nothing; any result goes to p1 from the Java side.
        /// </summary>
        [global::Android.Runtime.Register("getScheduleAsync", "(Ljava/lang/String;Lcom/elnonix/PendingResult$ResultCallback;)V", "GetGetScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_Handler")]
        public virtual unsafe void GetScheduleAsync(string p0, global::ElnoNix.PendingResult.IResultCallback p1)
        {
            if (id_getScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_ == IntPtr.Zero)
                id_getScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_ = JNIEnv.GetMethodID(class_ref, "getScheduleAsync", "(Ljava/lang/String;Lcom/elnonix/PendingResult$ResultCallback;)V");
            // Only the string needs a new local reference. The callback is passed by its wrapper's
            // handle.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // Two slots: the string handle, then the callback. The order must match the JNI
                // signature.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(native_p0);
                // The JValue takes the callback's existing handle. No reference is created here,
                // so the finally block has nothing to free for it.
                __args[1] = new JValue(p1);
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_getScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getScheduleAsync", "(Ljava/lang/String;Lcom/elnonix/PendingResult$ResultCallback;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Factory for the GetScheduleAsync delegate. Its Action carries environment, object,
        /// string and callback.
        /// </summary>
        private static Delegate GetGetScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_Handler()
        {
            if (cb_getScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_ == null)
                cb_getScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_);
            return cb_getScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_;
        }

        /// <summary>
        /// Java entry point for an overridden GetScheduleAsync. It unwraps both arguments before
        /// calling the virtual method.
        /// </summary>
        private static void n_GetScheduleAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // The callback arrives as a Java object. GetObject gives its managed form as
            // IResultCallback without taking over the reference.
            global::ElnoNix.PendingResult.IResultCallback p1 = global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult.IResultCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.GetScheduleAsync(p0, p1);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of GetSchedules(string).
        /// </summary>
        static Delegate cb_getSchedules_Ljava_lang_String_;
        /// <summary>
        /// Method ID of Java getSchedules(String). It shares the Java name with the getter and the
        /// Set overload, but not the JNI signature.
        /// </summary>
        static IntPtr id_getSchedules_Ljava_lang_String_;
#pragma warning disable 1591

        /// <summary>
        /// String-filtered form of getSchedules. It returns the Java List as a wrapped IList of
        /// ActionSchedule.
        /// </summary>
        [global::Android.Runtime.Register("getSchedules", "(Ljava/lang/String;)Ljava/util/List;", "GetGetSchedules_Ljava_lang_String_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionSchedule> GetSchedules(string p0)
        {
            if (id_getSchedules_Ljava_lang_String_ == IntPtr.Zero)
                id_getSchedules_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getSchedules", "(Ljava/lang/String;)Ljava/util/List;");
            // Owned local reference for the filter string. The finally block releases it after the
            // result is wrapped.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionSchedule> __ret;
                // The returned list reference is handed to JavaList with TransferLocalRef, so the
                // wrapper now owns it and this method does not delete it.
                if (GetType() == ThresholdType)
                    __ret = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getSchedules_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSchedules", "(Ljava/lang/String;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
                // Returning inside the try block lets the finally block clean up after the
                // wrapping has finished.
                return __ret;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Factory for the string GetSchedules delegate.
        /// </summary>
        private static Delegate GetGetSchedules_Ljava_lang_String_Handler()
        {
            if (cb_getSchedules_Ljava_lang_String_ == null)
                cb_getSchedules_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetSchedules_Ljava_lang_String_);
            return cb_getSchedules_Ljava_lang_String_;
        }

        /// <summary>
        /// Java entry point for an overridden GetSchedules(string). The managed list goes back out
        /// as a new local reference.
        /// </summary>
        private static IntPtr n_GetSchedules_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.ToLocalJniHandle(__this.GetSchedules(p0));
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of GetSchedules(ICollection&lt;string&gt;).
        /// </summary>
        static Delegate cb_getSchedules_Ljava_util_Set_;
        /// <summary>
        /// Method ID of the Java overload that takes a java.util.Set.
        /// </summary>
        static IntPtr id_getSchedules_Ljava_util_Set_;
#pragma warning disable 1591

        /// <summary>
        /// The Java overload takes a Set, so the managed collection is sent as a java.util.Set. A
        /// Set holds each string at most once, so p0 = {"x","x","y"} reaches Java as two entries.
        /// </summary>
        [global::Android.Runtime.Register("getSchedules", "(Ljava/util/Set;)Ljava/util/List;", "GetGetSchedules_Ljava_util_Set_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionSchedule> GetSchedules(global::System.Collections.Generic.ICollection<string> p0)
        {
            if (id_getSchedules_Ljava_util_Set_ == IntPtr.Zero)
                id_getSchedules_Ljava_util_Set_ = JNIEnv.GetMethodID(class_ref, "getSchedules", "(Ljava/util/Set;)Ljava/util/List;");
            // JavaSet<string>.ToLocalJniHandle makes the local Set reference. It is deleted in the
            // finally block once the call returns.
            IntPtr native_p0 = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionSchedule> __ret;
                // The result is always a java.util.List, which JavaList wraps. It takes over the
                // returned reference.
                if (GetType() == ThresholdType)
                    __ret = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getSchedules_Ljava_util_Set_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSchedules", "(Ljava/util/Set;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Factory for the Set GetSchedules delegate.
        /// </summary>
        private static Delegate GetGetSchedules_Ljava_util_Set_Handler()
        {
            if (cb_getSchedules_Ljava_util_Set_ == null)
                cb_getSchedules_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetSchedules_Ljava_util_Set_);
            return cb_getSchedules_Ljava_util_Set_;
        }

        /// <summary>
        /// Java entry point for the Set overload. The incoming Set is wrapped as an ICollection
        /// without taking its reference.
        /// </summary>
        private static IntPtr n_GetSchedules_Ljava_util_Set_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.ICollection<string> p0 = global::Android.Runtime.JavaSet<string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.ToLocalJniHandle(__this.GetSchedules(p0));
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of the callback-only GetSchedulesAsync.
        /// </summary>
        static Delegate cb_getSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_;
        /// <summary>
        /// Method ID of Java getSchedulesAsync(ResultCallback).
        /// </summary>
        static IntPtr id_getSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_;
#pragma warning disable 1591

        /// <summary>
        /// Passes only a callback to Java getSchedulesAsync. Any result goes to p0 from the Java
        /// side, not back to this caller.
        /// </summary>
        [global::Android.Runtime.Register("getSchedulesAsync", "(Lcom/elnonix/PendingResult$ResultCallback;)V", "GetGetSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_Handler")]
        public virtual unsafe void GetSchedulesAsync(global::ElnoNix.PendingResult.IResultCallback p0)
        {
            if (id_getSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_ == IntPtr.Zero)
                id_getSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_ = JNIEnv.GetMethodID(class_ref, "getSchedulesAsync", "(Lcom/elnonix/PendingResult$ResultCallback;)V");
            // No local reference is created, because the callback uses its wrapper's handle. That
            // is why this wrapper has no try/finally.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_getSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSchedulesAsync", "(Lcom/elnonix/PendingResult$ResultCallback;)V"), __args);
        }

        /// <summary>
        /// Factory for the callback-only GetSchedulesAsync delegate.
        /// </summary>
        private static Delegate GetGetSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_Handler()
        {
            if (cb_getSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_ == null)
                cb_getSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_GetSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_);
            return cb_getSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_;
        }

        /// <summary>
        /// Java entry point for an overridden GetSchedulesAsync(IResultCallback). It recovers the
        /// peer and the callback.
        /// </summary>
        private static void n_GetSchedulesAsync_Lcom_elnonix_PendingResult_ResultCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::ElnoNix.PendingResult.IResultCallback p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult.IResultCallback>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetSchedulesAsync(p0);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of GetSchedulesAsync(string, IResultCallback).
        /// </summary>
        static Delegate cb_getSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_;
        /// <summary>
        /// Method ID of Java getSchedulesAsync(String, ResultCallback).
        /// </summary>
        static IntPtr id_getSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_;
#pragma warning disable 1591

        /// <summary>
        /// Filtered form of getSchedulesAsync: a string plus a callback. Only the string needs
        /// cleanup.
        /// </summary>
        [global::Android.Runtime.Register("getSchedulesAsync", "(Ljava/lang/String;Lcom/elnonix/PendingResult$ResultCallback;)V", "GetGetSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_Handler")]
        public virtual unsafe void GetSchedulesAsync(string p0, global::ElnoNix.PendingResult.IResultCallback p1)
        {
            if (id_getSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_ == IntPtr.Zero)
                id_getSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_ = JNIEnv.GetMethodID(class_ref, "getSchedulesAsync", "(Ljava/lang/String;Lcom/elnonix/PendingResult$ResultCallback;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // The slot order, string then callback, follows the JNI signature
                // (Ljava/lang/String;Lcom/elnonix/PendingResult$ResultCallback;)V.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(native_p0);
                __args[1] = new JValue(p1);
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_getSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSchedulesAsync", "(Ljava/lang/String;Lcom/elnonix/PendingResult$ResultCallback;)V"), __args);
            }
            finally
            {
                // Frees the string reference. The callback's reference still belongs to its
                // managed wrapper.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Factory for the two-argument GetSchedulesAsync delegate.
        /// </summary>
        private static Delegate GetGetSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_Handler()
        {
            if (cb_getSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_ == null)
                cb_getSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_);
            return cb_getSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_;
        }

        /// <summary>
        /// Java entry point for the two-argument overload. It converts the string and the callback,
        /// then calls the virtual method.
        /// </summary>
        private static void n_GetSchedulesAsync_Ljava_lang_String_Lcom_elnonix_PendingResult_ResultCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::ElnoNix.PendingResult.IResultCallback p1 = global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult.IResultCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.GetSchedulesAsync(p0, p1);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of Schedule(ActionScheduleInfo).
        /// </summary>
        static Delegate cb_schedule_Lcom_elnonix_automation_ActionScheduleInfo_;
        /// <summary>
        /// Method ID of Java schedule(ActionScheduleInfo), which returns ActionSchedule.
        /// </summary>
        static IntPtr id_schedule_Lcom_elnonix_automation_ActionScheduleInfo_;
#pragma warning disable 1591

        /// <summary>
        /// Sends one ActionScheduleInfo to Java schedule() and wraps the returned ActionSchedule.
        /// </summary>
        [global::Android.Runtime.Register("schedule", "(Lcom/elnonix/automation/ActionScheduleInfo;)Lcom/elnonix/automation/ActionSchedule;", "GetSchedule_Lcom_elnonix_automation_ActionScheduleInfo_Handler")]
        public virtual unsafe global::ElnoNix.Automation.ActionSchedule Schedule(global::ElnoNix.Automation.ActionScheduleInfo p0)
        {
            if (id_schedule_Lcom_elnonix_automation_ActionScheduleInfo_ == IntPtr.Zero)
                id_schedule_Lcom_elnonix_automation_ActionScheduleInfo_ = JNIEnv.GetMethodID(class_ref, "schedule", "(Lcom/elnonix/automation/ActionScheduleInfo;)Lcom/elnonix/automation/ActionSchedule;");
            // The info object is passed by its existing handle, so no reference has to be freed
            // and no try/finally is needed.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            global::ElnoNix.Automation.ActionSchedule __ret;
            // The returned object reference passes to GetObject with TransferLocalRef, which
            // leaves the resulting wrapper owning it.
            if (GetType() == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.ActionSchedule>(JNIEnv.CallObjectMethod(Handle, id_schedule_Lcom_elnonix_automation_ActionScheduleInfo_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.ActionSchedule>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "schedule", "(Lcom/elnonix/automation/ActionScheduleInfo;)Lcom/elnonix/automation/ActionSchedule;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        /// <summary>
        /// Factory for the single-info Schedule delegate.
        /// </summary>
        private static Delegate GetSchedule_Lcom_elnonix_automation_ActionScheduleInfo_Handler()
        {
            if (cb_schedule_Lcom_elnonix_automation_ActionScheduleInfo_ == null)
                cb_schedule_Lcom_elnonix_automation_ActionScheduleInfo_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Schedule_Lcom_elnonix_automation_ActionScheduleInfo_);
            return cb_schedule_Lcom_elnonix_automation_ActionScheduleInfo_;
        }

        /// <summary>
        /// Java entry point for an overridden Schedule(ActionScheduleInfo).
        /// </summary>
        private static IntPtr n_Schedule_Lcom_elnonix_automation_ActionScheduleInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming info is wrapped without taking over its reference, so the JNI caller
            // still releases it.
            global::ElnoNix.Automation.ActionScheduleInfo p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.ActionScheduleInfo>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Schedule(p0));
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of the batch Schedule.
        /// </summary>
        static Delegate cb_schedule_Ljava_util_List_;
        /// <summary>
        /// Method ID of Java schedule(List), which returns a List.
        /// </summary>
        static IntPtr id_schedule_Ljava_util_List_;
#pragma warning disable 1591

        /// <summary>
        /// Batch form: one java.util.List of infos goes to Java, and the returned java.util.List of
        /// schedules is wrapped.
        /// </summary>
        [global::Android.Runtime.Register("schedule", "(Ljava/util/List;)Ljava/util/List;", "GetSchedule_Ljava_util_List_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionSchedule> Schedule(global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionScheduleInfo> p0)
        {
            if (id_schedule_Ljava_util_List_ == IntPtr.Zero)
                id_schedule_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "schedule", "(Ljava/util/List;)Ljava/util/List;");
            // The list conversion creates an owned local reference. The infos inside it are
            // referenced by their own wrappers.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionScheduleInfo>.ToLocalJniHandle(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionSchedule> __ret;
                // Ownership of the returned list reference passes to JavaList. Only the argument
                // list is deleted in the finally block.
                if (GetType() == ThresholdType)
                    __ret = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_schedule_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "schedule", "(Ljava/util/List;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Factory for the batch Schedule delegate.
        /// </summary>
        private static Delegate GetSchedule_Ljava_util_List_Handler()
        {
            if (cb_schedule_Ljava_util_List_ == null)
                cb_schedule_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Schedule_Ljava_util_List_);
            return cb_schedule_Ljava_util_List_;
        }

        /// <summary>
        /// Java entry point for an overridden batch Schedule. It wraps the incoming list and
        /// returns the result as a new local List reference.
        /// </summary>
        private static IntPtr n_Schedule_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionScheduleInfo> p0 = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionScheduleInfo>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionSchedule>.ToLocalJniHandle(__this.Schedule(p0));
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of ScheduleAsync(ActionScheduleInfo, IResultCallback).
        /// </summary>
        static Delegate cb_scheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_;
        /// <summary>
        /// Method ID of Java scheduleAsync(ActionScheduleInfo, ResultCallback).
        /// </summary>
        static IntPtr id_scheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_;
#pragma warning disable 1591

        /// <summary>
        /// Sends one info and a callback to Java scheduleAsync. Nothing is returned to this caller.
        /// </summary>
        [global::Android.Runtime.Register("scheduleAsync", "(Lcom/elnonix/automation/ActionScheduleInfo;Lcom/elnonix/PendingResult$ResultCallback;)V", "GetScheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_Handler")]
        public virtual unsafe void ScheduleAsync(global::ElnoNix.Automation.ActionScheduleInfo p0, global::ElnoNix.PendingResult.IResultCallback p1)
        {
            if (id_scheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_ == IntPtr.Zero)
                id_scheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_ = JNIEnv.GetMethodID(class_ref, "scheduleAsync", "(Lcom/elnonix/automation/ActionScheduleInfo;Lcom/elnonix/PendingResult$ResultCallback;)V");
            // Both arguments are wrapper handles, so no local references are created and there is
            // no try/finally.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_scheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "scheduleAsync", "(Lcom/elnonix/automation/ActionScheduleInfo;Lcom/elnonix/PendingResult$ResultCallback;)V"), __args);
        }

        /// <summary>
        /// Factory for the single-info ScheduleAsync delegate.
        /// </summary>
        private static Delegate GetScheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_Handler()
        {
            if (cb_scheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_ == null)
                cb_scheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_ScheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_);
            return cb_scheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_;
        }

        /// <summary>
        /// Java entry point for an overridden ScheduleAsync with one info. It unwraps the info and
        /// the callback without taking over their references.
        /// </summary>
        private static void n_ScheduleAsync_Lcom_elnonix_automation_ActionScheduleInfo_Lcom_elnonix_PendingResult_ResultCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::ElnoNix.Automation.ActionScheduleInfo p0 = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.ActionScheduleInfo>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::ElnoNix.PendingResult.IResultCallback p1 = global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult.IResultCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ScheduleAsync(p0, p1);
        }

#pragma warning restore 1591

        /// <summary>
        /// Delegate for overrides of the batch ScheduleAsync.
        /// </summary>
        static Delegate cb_scheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_;
        /// <summary>
        /// Method ID of Java scheduleAsync(List, ResultCallback).
        /// </summary>
        static IntPtr id_scheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_;
#pragma warning disable 1591

        /// <summary>
        /// Batch form of scheduleAsync: a list of infos plus a callback in one JNI call.
        /// </summary>
        [global::Android.Runtime.Register("scheduleAsync", "(Ljava/util/List;Lcom/elnonix/PendingResult$ResultCallback;)V", "GetScheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_Handler")]
        public virtual unsafe void ScheduleAsync(global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionScheduleInfo> p0, global::ElnoNix.PendingResult.IResultCallback p1)
        {
            if (id_scheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_ == IntPtr.Zero)
                id_scheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_ = JNIEnv.GetMethodID(class_ref, "scheduleAsync", "(Ljava/util/List;Lcom/elnonix/PendingResult$ResultCallback;)V");
            // Only the converted list is an owned reference, so only it is deleted in the finally
            // block.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionScheduleInfo>.ToLocalJniHandle(p0);
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(native_p0);
                // The callback fills the second slot through its wrapper's handle. The order
                // matches the JNI signature.
                __args[1] = new JValue(p1);
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_scheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "scheduleAsync", "(Ljava/util/List;Lcom/elnonix/PendingResult$ResultCallback;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Factory for the batch ScheduleAsync delegate.
        /// </summary>
        private static Delegate GetScheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_Handler()
        {
            if (cb_scheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_ == null)
                cb_scheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_ScheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_);
            return cb_scheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_;
        }

        /// <summary>
        /// Java entry point for the batch ScheduleAsync override. It wraps the list and the
        /// callback without taking over either reference.
        /// </summary>
        private static void n_ScheduleAsync_Ljava_util_List_Lcom_elnonix_PendingResult_ResultCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::ElnoNix.Automation.AutomationClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::ElnoNix.Automation.ActionScheduleInfo> p0 = global::Android.Runtime.JavaList<global::ElnoNix.Automation.ActionScheduleInfo>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            global::ElnoNix.PendingResult.IResultCallback p1 = global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult.IResultCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ScheduleAsync(p0, p1);
        }

#pragma warning restore 1591

        #endregion

        /// <summary>
        /// Binds Java's generic nested runnable. JavaTypeParameters records the type parameter T,
        /// which has no counterpart on this C# type. The class is abstract, so managed code either
        /// subclasses it or receives a ScheduleRunnableInvoker for an instance created in Java.
        /// </summary>
        [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
        [global::Android.Runtime.Register("com/elnonix/automation/Automation$ScheduleRunnable", DoNotGenerateAcw = true)]
        public abstract class ScheduleRunnable : global::Java.Lang.Object, global::Java.Lang.IRunnable
        {
            // Class reference for the nested Java class. It is kept apart from the outer class's
            // handle.
            internal static IntPtr java_class_handle;
            // Resolves and caches the nested class the first time it is read. The invoker's method
            // ID lookup uses it.
            internal static IntPtr class_ref
            {
                get
                {
                    return JNIEnv.FindClass("com/elnonix/automation/Automation$ScheduleRunnable", ref java_class_handle);
                }
            }

            // Wraps an existing Java runnable. The abstract class cannot be constructed directly,
            // so only subclasses and the invoker reach this constructor.
            protected ScheduleRunnable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Delegate for Java calls into a C# subclass's Run, kept alive in a static field.
            static Delegate cb_run;
#pragma warning disable 1591

            // Abstract, so each managed subclass supplies the body. Java run() reaches it through
            // GetRunHandler and n_Run.
            [global::Android.Runtime.Register("run", "()V", "GetRunHandler")]
            public abstract void Run();

            // Builds the run delegate once. The Register attribute on Run names this factory.
            private static Delegate GetRunHandler()
            {
                if (cb_run == null)
                    cb_run = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Run);
                return cb_run;
            }

            // Java entry point for run() on a managed subclass. It finds the peer without taking
            // over the reference, then calls the override.
            private static void n_Run(IntPtr jnienv, IntPtr native__this)
            {
                global::ElnoNix.Automation.AutomationClass.ScheduleRunnable __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.AutomationClass.ScheduleRunnable>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Run();
            }

#pragma warning restore 1591
        }

        /// <summary>
        /// Concrete class the runtime can instantiate when Java returns a ScheduleRunnable whose
        /// managed type would otherwise be the abstract class. It is registered under the same Java
        /// name.
        /// </summary>
        [global::Android.Runtime.Register("com/elnonix/automation/Automation$ScheduleRunnable", DoNotGenerateAcw = true)]
        internal class ScheduleRunnableInvoker : ScheduleRunnable
        {
            /// <summary>
            /// Method ID of Java run(). It is resolved on the first call to Run.
            /// </summary>
            static IntPtr id_run;

            /// <summary>
            /// Public so the runtime can build an invoker around a handle it receives from Java.
            /// </summary>
            public ScheduleRunnableInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
            {
            }

            /// <summary>
            /// Reports the invoker as the threshold type, so the runtime type check of the
            /// inherited Java.Lang.Object treats invoker instances as the bound type itself.
            /// </summary>
            protected override Type ThresholdType
            {
                get { return typeof(ScheduleRunnableInvoker); }
            }

            /// <summary>
            /// Forwards Run to the Java object. Only a concrete Java run() can handle this call.
            /// </summary>
            [global::Android.Runtime.Register("run", "()V", "GetRunHandler")]
            public override unsafe void Run()
            {
                if (id_run == IntPtr.Zero)
                    id_run = JNIEnv.GetMethodID(class_ref, "run", "()V");
                // Always a virtual call, so Java dispatches to whatever run() the actual Java
                // object implements.
                JNIEnv.CallVoidMethod(Handle, id_run);
            }

        }
    }
}
