/*
 * Exposes a Java validation class and its nested validator classes to managed code, and forwards
 * each managed call across JNI to the Java object held in Handle. Each type looks up its Java
 * class on first use and keeps it in java_class_handle, and each method keeps its JNI method ID in
 * a static field, so only the first call pays for the lookup. Calls also run the other way. The
 * handler named in each Register attribute builds a delegate around an n_ method, which maps the
 * raw JNI references back to managed objects and calls the virtual managed method. That lets a
 * managed subclass override the method. Validator declares IsOpenGraphContent and nine Validate
 * overloads, while ApiValidator and WebShareValidator derive from it and override some of those
 * overloads against their own Java classes.
 */
using System;
using Android.Runtime;

namespace Xamarin.Facebook.Share.Internal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation']"
	[global::Android.Runtime.Register ("com/facebook/share/internal/ShareContentValidation", DoNotGenerateAcw=true)]
	public partial class ShareContentValidation : global::Java.Lang.Object {
		/// <summary>
		/// Filled in by JNIEnv.FindClass through class_ref on first use. The new modifier hides the
		/// inherited field, so this type caches its own Java class and not a base class's.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps a Java reference that already exists. transfer tells the base class whether to
		/// take over that reference or leave it with the caller.
		/// </summary>
		protected ShareContentValidation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI ID of the Java no-argument constructor. It is looked up only while still zero, so
		/// later constructions of this exact type reuse it.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation']/constructor[@name='ShareContentValidation' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ShareContentValidation ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means this managed object is bound to an existing Java
			// instance, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of its own type. Creation therefore
				// goes through GetType() with the "()V" signature and skips this class's cached
				// constructor ID, which only the exact ShareContentValidation path below uses.
				if (GetType () != typeof (ShareContentValidation)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The handle is set between StartCreateInstance and FinishCreateInstance, so
					// the managed object is bound to the new Java instance before its construction
					// completes.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the local reference returned by StartCreateInstance to
				// this object, which then owns it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Resolves the Java class by its JNI name, with nested classes written after a dollar
		/// sign, and caches it in java_class_handle through the ref argument.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/share/internal/ShareContentValidation", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class this binding stands for. In nested types the same override picks
		/// the class whose implementation a non-virtual call reaches.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Method wrappers compare this with GetType(). Equality means the object is exactly this
		/// binding type and not a managed subclass of it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ShareContentValidation); }
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$ApiValidator']"
		[global::Android.Runtime.Register ("com/facebook/share/internal/ShareContentValidation$ApiValidator", DoNotGenerateAcw=true)]
		public partial class ApiValidator : global::Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator {
			/// <summary>
			/// Hides the field inherited from Validator, so ApiValidator caches its own Java class
			/// handle apart from its base.
			/// </summary>
			internal new static IntPtr java_class_handle;

			/// <summary>
			/// The only constructor, so managed code gets an ApiValidator either by wrapping a Java
			/// reference or through a subclass calling this.
			/// </summary>
			protected ApiValidator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Points at the nested Java class ApiValidator, which Validate below uses to resolve
			/// its method ID.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/share/internal/ShareContentValidation$ApiValidator", ref java_class_handle);
				}
			}

			/// <summary>
			/// Because this is virtual, base-class wrappers on an ApiValidator instance also see
			/// ApiValidator's Java class here, not Validator's.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Overrides Validator's ThresholdType, so for an ApiValidator object the inherited
			/// IsOpenGraphContent and the other Validate overloads see GetType() equal to this and
			/// use the virtual call path.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ApiValidator); }
			}

			/// <summary>
			/// Cached delegate for the SharePhoto callback. The static field keeps it reachable and
			/// makes later handler calls return the same instance.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_SharePhoto_;
#pragma warning disable 0169
			/// <summary>
			/// Named by string in the Register attribute on Validate, so the runtime finds it when
			/// it registers native methods for a managed subclass. The delegate wraps n_Validate
			/// through JNINativeWrapper.CreateDelegate and is built only once.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_SharePhoto_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_SharePhoto_ == null)
					cb_validate_Lcom_facebook_share_model_SharePhoto_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_SharePhoto_);
				return cb_validate_Lcom_facebook_share_model_SharePhoto_;
			}

			/// <summary>
			/// Target of Java calls into a managed override. native__this is the calling Java
			/// object and native_p0 the SharePhoto argument, both raw JNI references.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_SharePhoto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer leaves both references with the JNI caller. GetObject only finds
				// or creates the managed peer of the Java object.
				Xamarin.Facebook.Share.Internal.ShareContentValidation.ApiValidator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.ApiValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.SharePhoto p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.SharePhoto> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Dispatches through the virtual method, so a managed subclass's override runs in
				// place of the JNI forwarding below.
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Separate from Validator's field with the same name, because each class has its own
			/// static fields. It holds the ID resolved on ApiValidator's Java class.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_SharePhoto_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$ApiValidator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.SharePhoto']]"
			[Register ("validate", "(Lcom/facebook/share/model/SharePhoto;)V", "GetValidate_Lcom_facebook_share_model_SharePhoto_Handler")]
			public override unsafe void Validate (global::Xamarin.Facebook.Share.Model.SharePhoto p0)
			{
				// Resolved against ApiValidator's class_ref on first call. The ID is then reused
				// by every later call on the virtual path.
				if (id_validate_Lcom_facebook_share_model_SharePhoto_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_SharePhoto_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/SharePhoto;)V");
				try {
					// Argument buffer on the stack with one slot, matching the single parameter in
					// the JNI signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// For an exact ApiValidator the call is virtual, so Java picks the runtime
					// class's implementation. For a managed subclass calling base.Validate, a
					// virtual call would come back into the override through n_Validate. The
					// non-virtual call runs ApiValidator's Java implementation, and its method ID
					// is looked up anew on each call in that branch.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_SharePhoto_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/SharePhoto;)V"), __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']"
		[global::Android.Runtime.Register ("com/facebook/share/internal/ShareContentValidation$Validator", DoNotGenerateAcw=true)]
		public partial class Validator : global::Java.Lang.Object {
			/// <summary>
			/// Hides Java.Lang.Object's field, so Validator's Java class is cached apart from the
			/// classes of its two derived bindings.
			/// </summary>
			internal new static IntPtr java_class_handle;

			/// <summary>
			/// Validator has no other constructor, so it cannot be created from managed code except
			/// by wrapping a Java reference or from a subclass.
			/// </summary>
			protected Validator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Resolves the Java class Validator. Every Validate overload and IsOpenGraphContent
			/// resolve their method IDs against this class on the virtual path.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/share/internal/ShareContentValidation$Validator", ref java_class_handle);
				}
			}

			/// <summary>
			/// Derived bindings override this, so the non-virtual branches in this class's methods
			/// target the most derived bound Java class, for example ApiValidator's for an
			/// ApiValidator subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// In the wrappers below, an object whose managed type is exactly Validator takes the
			/// virtual path, and any managed subclass type takes the non-virtual path.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Validator); }
			}

			/// <summary>
			/// Cached delegate for Java calls to isOpenGraphContent on a managed subclass. It is
			/// created once on first request.
			/// </summary>
			static Delegate cb_isOpenGraphContent;
#pragma warning disable 0169
			/// <summary>
			/// Registered by name through the attribute on the IsOpenGraphContent getter. The Func
			/// shape takes the JNI environment and this reference and returns the boolean sent back
			/// to Java.
			/// </summary>
			static Delegate GetIsOpenGraphContentHandler ()
			{
				if (cb_isOpenGraphContent == null)
					cb_isOpenGraphContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOpenGraphContent);
				return cb_isOpenGraphContent;
			}

			/// <summary>
			/// Maps the calling Java object to its managed peer without taking ownership of the
			/// reference, then reads the virtual property.
			/// </summary>
			static bool n_IsOpenGraphContent (IntPtr jnienv, IntPtr native__this)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reading the virtual property lets a managed override supply the value returned
				// to Java.
				return __this.IsOpenGraphContent;
			}
#pragma warning restore 0169

			/// <summary>
			/// JNI ID of the boolean no-argument method isOpenGraphContent on Validator's Java
			/// class. It stays zero until the getter first runs.
			/// </summary>
			static IntPtr id_isOpenGraphContent;
			public virtual unsafe bool IsOpenGraphContent {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='isOpenGraphContent' and count(parameter)=0]"
				[Register ("isOpenGraphContent", "()Z", "GetIsOpenGraphContentHandler")]
				get {
					// Lazy lookup. The cached ID serves only the virtual branch below.
					if (id_isOpenGraphContent == IntPtr.Zero)
						id_isOpenGraphContent = JNIEnv.GetMethodID (class_ref, "isOpenGraphContent", "()Z");
					try {

					// Exact Validator objects read the value through normal Java dispatch. A
					// managed subclass reading base.IsOpenGraphContent gets the Java
					// implementation in ThresholdClass instead of recursing into its own override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isOpenGraphContent);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOpenGraphContent", "()Z"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cache for the ShareLinkContent callback, one of nine such fields, one per
			/// Validate overload.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_ShareLinkContent_;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on Validate(ShareLinkContent) names this method, which tells
			/// the overloads apart by JNI signature, not by C# name alone.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_ShareLinkContent_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_ShareLinkContent_ == null)
					cb_validate_Lcom_facebook_share_model_ShareLinkContent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_ShareLinkContent_);
				return cb_validate_Lcom_facebook_share_model_ShareLinkContent_;
			}

			/// <summary>
			/// Turns the raw ShareLinkContent reference into its managed wrapper before calling the
			/// overload with the same signature.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_ShareLinkContent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// GetObject with DoNotTransfer keeps the caller as owner of native__this, so the
				// peer lookup does not release it.
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.ShareLinkContent p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.ShareLinkContent> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Overload resolution picks Validate(ShareLinkContent) from p0's static type,
				// matching the Java method that was called.
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for validate taking a ShareLinkContent, cached once it is looked up.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_ShareLinkContent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.ShareLinkContent']]"
			[Register ("validate", "(Lcom/facebook/share/model/ShareLinkContent;)V", "GetValidate_Lcom_facebook_share_model_ShareLinkContent_Handler")]
			public virtual unsafe void Validate (global::Xamarin.Facebook.Share.Model.ShareLinkContent p0)
			{
				// The JNI signature string must name the exact Java parameter type. A mismatch
				// makes the lookup fail for the Java overload being targeted.
				if (id_validate_Lcom_facebook_share_model_ShareLinkContent_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_ShareLinkContent_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/ShareLinkContent;)V");
				try {
					// One JValue slot holds the ShareLinkContent reference passed to Java.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// For example, a managed class derived from Validator that calls
					// base.Validate(link) has a GetType() that differs from Validator. The call
					// then goes non-virtually to the Java method on ThresholdClass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_ShareLinkContent_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/ShareLinkContent;)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the ShareOpenGraphAction callback. It stays null until the
			/// runtime asks for the handler.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_ShareOpenGraphAction_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate on first request only, and returns the same instance each time
			/// after that.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_ShareOpenGraphAction_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_ShareOpenGraphAction_ == null)
					cb_validate_Lcom_facebook_share_model_ShareOpenGraphAction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_ShareOpenGraphAction_);
				return cb_validate_Lcom_facebook_share_model_ShareOpenGraphAction_;
			}

			/// <summary>
			/// Java entry for validate(ShareOpenGraphAction) on a managed subclass. It forwards the
			/// wrapped action to the managed overload.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_ShareOpenGraphAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.ShareOpenGraphAction p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.ShareOpenGraphAction> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Runs the managed override if a subclass supplies one, or else the wrapper below
				// that forwards back to Java.
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for the ShareOpenGraphAction overload on Validator's Java class.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_ShareOpenGraphAction_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.ShareOpenGraphAction']]"
			[Register ("validate", "(Lcom/facebook/share/model/ShareOpenGraphAction;)V", "GetValidate_Lcom_facebook_share_model_ShareOpenGraphAction_Handler")]
			public virtual unsafe void Validate (global::Xamarin.Facebook.Share.Model.ShareOpenGraphAction p0)
			{
				// Looked up only while the cache is zero, against Validator's class_ref.
				if (id_validate_Lcom_facebook_share_model_ShareOpenGraphAction_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_ShareOpenGraphAction_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/ShareOpenGraphAction;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// The exact-type check prevents a managed override from being called back
					// through Java when it calls the base implementation.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_ShareOpenGraphAction_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/ShareOpenGraphAction;)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the ShareOpenGraphContent callback.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_ShareOpenGraphContent_;
#pragma warning disable 0169
			/// <summary>
			/// Handler whose name appears in the Register attribute on
			/// Validate(ShareOpenGraphContent).
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_ShareOpenGraphContent_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_ShareOpenGraphContent_ == null)
					cb_validate_Lcom_facebook_share_model_ShareOpenGraphContent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_ShareOpenGraphContent_);
				return cb_validate_Lcom_facebook_share_model_ShareOpenGraphContent_;
			}

			/// <summary>
			/// Wraps native_p0 as ShareOpenGraphContent so the C# overload with the same parameter
			/// type is chosen.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_ShareOpenGraphContent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.ShareOpenGraphContent p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.ShareOpenGraphContent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Holds the JNI ID of validate with a ShareOpenGraphContent parameter, filled in on
			/// first call.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_ShareOpenGraphContent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.ShareOpenGraphContent']]"
			[Register ("validate", "(Lcom/facebook/share/model/ShareOpenGraphContent;)V", "GetValidate_Lcom_facebook_share_model_ShareOpenGraphContent_Handler")]
			public virtual unsafe void Validate (global::Xamarin.Facebook.Share.Model.ShareOpenGraphContent p0)
			{
				// The first call resolves the ID. Later calls on the virtual path go straight to
				// CallVoidMethod.
				if (id_validate_Lcom_facebook_share_model_ShareOpenGraphContent_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_ShareOpenGraphContent_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/ShareOpenGraphContent;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Either branch sends the same single argument. Only the dispatch differs:
					// virtual for an exact Validator, non-virtual on ThresholdClass otherwise.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_ShareOpenGraphContent_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/ShareOpenGraphContent;)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the ShareOpenGraphObject callback.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_ShareOpenGraphObject_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate around
			/// n_Validate_Lcom_facebook_share_model_ShareOpenGraphObject_ on first request.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_ShareOpenGraphObject_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_ShareOpenGraphObject_ == null)
					cb_validate_Lcom_facebook_share_model_ShareOpenGraphObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_ShareOpenGraphObject_);
				return cb_validate_Lcom_facebook_share_model_ShareOpenGraphObject_;
			}

			/// <summary>
			/// Forwards Java calls of validate(ShareOpenGraphObject) to the managed virtual
			/// overload.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_ShareOpenGraphObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.ShareOpenGraphObject p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.ShareOpenGraphObject> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the ShareOpenGraphObject overload, cached per class.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_ShareOpenGraphObject_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.ShareOpenGraphObject']]"
			[Register ("validate", "(Lcom/facebook/share/model/ShareOpenGraphObject;)V", "GetValidate_Lcom_facebook_share_model_ShareOpenGraphObject_Handler")]
			public virtual unsafe void Validate (global::Xamarin.Facebook.Share.Model.ShareOpenGraphObject p0)
			{
				// Looked up on Validator's Java class, even when this is called on an instance of
				// a derived binding. The virtual call still dispatches to the runtime class.
				if (id_validate_Lcom_facebook_share_model_ShareOpenGraphObject_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_ShareOpenGraphObject_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/ShareOpenGraphObject;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// The non-virtual branch looks the method up on ThresholdClass on each call,
					// so it finds the method as that class sees it, inherited or overridden.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_ShareOpenGraphObject_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/ShareOpenGraphObject;)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the two-argument overload. The name ends in Z, the JNI code for
			/// boolean.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z;
#pragma warning disable 0169
			/// <summary>
			/// Uses an Action with four parameters, one more than the other handlers, for the extra
			/// boolean argument.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_ZHandler ()
			{
				if (cb_validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z == null)
					cb_validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_Validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z);
				return cb_validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z;
			}

			/// <summary>
			/// p1 arrives from JNI as a bool and is passed through unchanged, while native_p0 still
			/// needs a managed peer lookup.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.ShareOpenGraphValueContainer p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.ShareOpenGraphValueContainer> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Both arguments go to the two-parameter managed overload in the order Java gave
				// them.
				__this.Validate (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for validate taking a ShareOpenGraphValueContainer and a boolean, on
			/// Validator's Java class.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='validate' and count(parameter)=2 and parameter[1][@type='com.facebook.share.model.ShareOpenGraphValueContainer'] and parameter[2][@type='boolean']]"
			[Register ("validate", "(Lcom/facebook/share/model/ShareOpenGraphValueContainer;Z)V", "GetValidate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_ZHandler")]
			public virtual unsafe void Validate (global::Xamarin.Facebook.Share.Model.ShareOpenGraphValueContainer p0, bool p1)
			{
				// The signature ends in Z before the closing parenthesis, so the lookup finds the
				// boolean overload and not a single-argument one.
				if (id_validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/ShareOpenGraphValueContainer;Z)V");
				try {
					// Two slots, in the order of the signature: the container's Java reference
					// first, then p1 as a JNI boolean.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);

					// Dispatch follows the same exact-type rule as the single-argument overloads.
					// Both branches receive the same two-slot array.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_ShareOpenGraphValueContainer_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/ShareOpenGraphValueContainer;Z)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Validator's own SharePhoto delegate cache, separate from ApiValidator's and
			/// WebShareValidator's fields with the same name.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_SharePhoto_;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on Validator.Validate(SharePhoto) names this handler. The
			/// derived bindings declare handlers with the same name for their overrides.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_SharePhoto_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_SharePhoto_ == null)
					cb_validate_Lcom_facebook_share_model_SharePhoto_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_SharePhoto_);
				return cb_validate_Lcom_facebook_share_model_SharePhoto_;
			}

			/// <summary>
			/// Maps the Java caller to a Validator peer. Overriding classes have their own n_
			/// method that maps to their own type.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_SharePhoto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.SharePhoto p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.SharePhoto> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Virtual dispatch reaches the most derived managed override of
				// Validate(SharePhoto), including ApiValidator's and WebShareValidator's.
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// ID resolved on Validator's Java class. ApiValidator and WebShareValidator resolve
			/// theirs on their own classes.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_SharePhoto_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.SharePhoto']]"
			[Register ("validate", "(Lcom/facebook/share/model/SharePhoto;)V", "GetValidate_Lcom_facebook_share_model_SharePhoto_Handler")]
			public virtual unsafe void Validate (global::Xamarin.Facebook.Share.Model.SharePhoto p0)
			{
				// Resolved once per process for this class, the first time this overload runs on
				// any Validator.
				if (id_validate_Lcom_facebook_share_model_SharePhoto_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_SharePhoto_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/SharePhoto;)V");
				try {
					// One argument slot for the photo's Java reference.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// An exact Validator uses the cached ID. A subclass type uses a fresh lookup
					// on ThresholdClass and a non-virtual call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_SharePhoto_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/SharePhoto;)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the SharePhotoContent callback on Validator.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_SharePhotoContent_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate on first request. WebShareValidator keeps its own copy for its
			/// override.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_SharePhotoContent_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_SharePhotoContent_ == null)
					cb_validate_Lcom_facebook_share_model_SharePhotoContent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_SharePhotoContent_);
				return cb_validate_Lcom_facebook_share_model_SharePhotoContent_;
			}

			/// <summary>
			/// Wraps the photo content argument and forwards it to the managed overload.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_SharePhotoContent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.SharePhotoContent p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.SharePhotoContent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for validate(SharePhotoContent) on Validator's Java class.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_SharePhotoContent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.SharePhotoContent']]"
			[Register ("validate", "(Lcom/facebook/share/model/SharePhotoContent;)V", "GetValidate_Lcom_facebook_share_model_SharePhotoContent_Handler")]
			public virtual unsafe void Validate (global::Xamarin.Facebook.Share.Model.SharePhotoContent p0)
			{
				// Looked up once, then reused by every virtual-path call of this overload.
				if (id_validate_Lcom_facebook_share_model_SharePhotoContent_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_SharePhotoContent_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/SharePhotoContent;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// The exact-type test keeps a base call from a managed override of this method
					// out of an endless round trip through Java.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_SharePhotoContent_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/SharePhotoContent;)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the ShareVideo callback, a single video and not
			/// ShareVideoContent.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_ShareVideo_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in the Register attribute on Validate(ShareVideo).
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_ShareVideo_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_ShareVideo_ == null)
					cb_validate_Lcom_facebook_share_model_ShareVideo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_ShareVideo_);
				return cb_validate_Lcom_facebook_share_model_ShareVideo_;
			}

			/// <summary>
			/// Java entry for validate(ShareVideo) on a managed subclass.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_ShareVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.ShareVideo p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.ShareVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the ShareVideo overload. Keep its signature string distinct from the
			/// ShareVideoContent one below.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_ShareVideo_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.ShareVideo']]"
			[Register ("validate", "(Lcom/facebook/share/model/ShareVideo;)V", "GetValidate_Lcom_facebook_share_model_ShareVideo_Handler")]
			public virtual unsafe void Validate (global::Xamarin.Facebook.Share.Model.ShareVideo p0)
			{
				// Lookup by JNI signature on Validator's Java class, done only while the cache is
				// zero.
				if (id_validate_Lcom_facebook_share_model_ShareVideo_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_ShareVideo_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/ShareVideo;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Same dispatch rule as the other overloads. The video reference travels in
					// the single JValue slot.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_ShareVideo_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/ShareVideo;)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the ShareVideoContent callback on Validator.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_ShareVideoContent_;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the delegate that Java calls through for this overload.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_ShareVideoContent_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_ShareVideoContent_ == null)
					cb_validate_Lcom_facebook_share_model_ShareVideoContent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_ShareVideoContent_);
				return cb_validate_Lcom_facebook_share_model_ShareVideoContent_;
			}

			/// <summary>
			/// Forwards validate(ShareVideoContent) from Java to the managed virtual overload.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_ShareVideoContent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.ShareVideoContent p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.ShareVideoContent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for validate(ShareVideoContent) on Validator's Java class.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_ShareVideoContent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$Validator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.ShareVideoContent']]"
			[Register ("validate", "(Lcom/facebook/share/model/ShareVideoContent;)V", "GetValidate_Lcom_facebook_share_model_ShareVideoContent_Handler")]
			public virtual unsafe void Validate (global::Xamarin.Facebook.Share.Model.ShareVideoContent p0)
			{
				// Resolved lazily on first call. This is the last of Validator's nine overloads,
				// and each caches its ID in the same way.
				if (id_validate_Lcom_facebook_share_model_ShareVideoContent_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_ShareVideoContent_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/ShareVideoContent;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Virtual for an exact Validator, otherwise non-virtual on ThresholdClass with
					// a method ID looked up on each call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_ShareVideoContent_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/ShareVideoContent;)V"), __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$WebShareValidator']"
		[global::Android.Runtime.Register ("com/facebook/share/internal/ShareContentValidation$WebShareValidator", DoNotGenerateAcw=true)]
		public partial class WebShareValidator : global::Xamarin.Facebook.Share.Internal.ShareContentValidation.Validator {
			/// <summary>
			/// Hides Validator's field, so WebShareValidator keeps its own cached Java class
			/// handle.
			/// </summary>
			internal new static IntPtr java_class_handle;

			/// <summary>
			/// The only constructor. It wraps an existing Java reference, with transfer controlling
			/// who owns it afterward.
			/// </summary>
			protected WebShareValidator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The nested Java class WebShareValidator, used to resolve the method IDs of the three
			/// overrides below.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/share/internal/ShareContentValidation$WebShareValidator", ref java_class_handle);
				}
			}

			/// <summary>
			/// The non-virtual branches of both Validator's methods and these overrides target this
			/// class for WebShareValidator subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// For an exact WebShareValidator this equals GetType(), so every inherited and
			/// overridden wrapper uses virtual Java dispatch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (WebShareValidator); }
			}

			/// <summary>
			/// WebShareValidator's own SharePhoto delegate cache. It is separate from Validator's
			/// because static fields belong to the declaring class.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_SharePhoto_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in the Register attribute on this class's override of
			/// Validate(SharePhoto).
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_SharePhoto_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_SharePhoto_ == null)
					cb_validate_Lcom_facebook_share_model_SharePhoto_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_SharePhoto_);
				return cb_validate_Lcom_facebook_share_model_SharePhoto_;
			}

			/// <summary>
			/// Maps the Java caller to a WebShareValidator peer, then forwards the photo to the
			/// virtual overload.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_SharePhoto_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.WebShareValidator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.WebShareValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.SharePhoto p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.SharePhoto> (native_p0, JniHandleOwnership.DoNotTransfer);
				// A further managed subclass of WebShareValidator gets its own override called
				// here.
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID resolved on WebShareValidator's Java class for the SharePhoto overload.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_SharePhoto_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$WebShareValidator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.SharePhoto']]"
			[Register ("validate", "(Lcom/facebook/share/model/SharePhoto;)V", "GetValidate_Lcom_facebook_share_model_SharePhoto_Handler")]
			public override unsafe void Validate (global::Xamarin.Facebook.Share.Model.SharePhoto p0)
			{
				// Looked up on first call against this class's class_ref, not Validator's.
				if (id_validate_Lcom_facebook_share_model_SharePhoto_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_SharePhoto_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/SharePhoto;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// An exact WebShareValidator calls virtually with the cached ID. A managed
					// subclass calls WebShareValidator's Java implementation non-virtually.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_SharePhoto_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/SharePhoto;)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for WebShareValidator's SharePhotoContent callback.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_SharePhotoContent_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate for this override on first request and returns the cached one
			/// after that.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_SharePhotoContent_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_SharePhotoContent_ == null)
					cb_validate_Lcom_facebook_share_model_SharePhotoContent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_SharePhotoContent_);
				return cb_validate_Lcom_facebook_share_model_SharePhotoContent_;
			}

			/// <summary>
			/// Forwards Java calls of validate(SharePhotoContent) to the managed override chain
			/// that starts at WebShareValidator.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_SharePhotoContent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.WebShareValidator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.WebShareValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.SharePhotoContent p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.SharePhotoContent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the SharePhotoContent overload on WebShareValidator's Java class.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_SharePhotoContent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$WebShareValidator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.SharePhotoContent']]"
			[Register ("validate", "(Lcom/facebook/share/model/SharePhotoContent;)V", "GetValidate_Lcom_facebook_share_model_SharePhotoContent_Handler")]
			public override unsafe void Validate (global::Xamarin.Facebook.Share.Model.SharePhotoContent p0)
			{
				// Resolved lazily. Validator's field with the same name is a separate cache and
				// stays untouched.
				if (id_validate_Lcom_facebook_share_model_SharePhotoContent_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_SharePhotoContent_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/SharePhotoContent;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// The non-virtual branch looks the ID up on ThresholdClass on each call, while
					// the virtual branch reuses the cached one.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_SharePhotoContent_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/SharePhotoContent;)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for WebShareValidator's ShareVideoContent callback.
			/// </summary>
			static Delegate cb_validate_Lcom_facebook_share_model_ShareVideoContent_;
#pragma warning disable 0169
			/// <summary>
			/// Handler for the ShareVideoContent override. WebShareValidator overrides only this
			/// overload, SharePhoto and SharePhotoContent.
			/// </summary>
			static Delegate GetValidate_Lcom_facebook_share_model_ShareVideoContent_Handler ()
			{
				if (cb_validate_Lcom_facebook_share_model_ShareVideoContent_ == null)
					cb_validate_Lcom_facebook_share_model_ShareVideoContent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Lcom_facebook_share_model_ShareVideoContent_);
				return cb_validate_Lcom_facebook_share_model_ShareVideoContent_;
			}

			/// <summary>
			/// Wraps the ShareVideoContent argument and hands it to the virtual managed overload.
			/// </summary>
			static void n_Validate_Lcom_facebook_share_model_ShareVideoContent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Xamarin.Facebook.Share.Internal.ShareContentValidation.WebShareValidator __this = global::Java.Lang.Object.GetObject<Xamarin.Facebook.Share.Internal.ShareContentValidation.WebShareValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Xamarin.Facebook.Share.Model.ShareVideoContent p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Facebook.Share.Model.ShareVideoContent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Validate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for validate(ShareVideoContent) on WebShareValidator's Java class.
			/// </summary>
			static IntPtr id_validate_Lcom_facebook_share_model_ShareVideoContent_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.share.internal']/class[@name='ShareContentValidation$WebShareValidator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.facebook.share.model.ShareVideoContent']]"
			[Register ("validate", "(Lcom/facebook/share/model/ShareVideoContent;)V", "GetValidate_Lcom_facebook_share_model_ShareVideoContent_Handler")]
			public override unsafe void Validate (global::Xamarin.Facebook.Share.Model.ShareVideoContent p0)
			{
				// First use resolves the ID against this class. Later virtual-path calls reuse it.
				if (id_validate_Lcom_facebook_share_model_ShareVideoContent_ == IntPtr.Zero)
					id_validate_Lcom_facebook_share_model_ShareVideoContent_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/facebook/share/model/ShareVideoContent;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Either branch passes the single video content argument. Only the choice
					// between virtual dispatch and the WebShareValidator implementation differs.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_validate_Lcom_facebook_share_model_ShareVideoContent_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "(Lcom/facebook/share/model/ShareVideoContent;)V"), __args);
				} finally {
				}
			}
		}
	}
}
