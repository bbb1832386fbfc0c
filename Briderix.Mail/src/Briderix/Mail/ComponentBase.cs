/*
 * Base component that checks the license of its concrete type when it is built, runs work through
 * HandleWork, and turns messages and failures into UserState and Error events. RunWorkerThread is
 * the entry point that takes a MarshalCall: it calls the overridable HandleWork and sends any
 * exception to Marshal(Exception). Both Marshal overloads go through OnUserState or OnError into
 * RaiseEvent. RaiseEvent posts the handler to the owning thread when SynchronizingObject is set
 * and needs it, and otherwise calls the handler directly. In design mode the synchronizing object
 * defaults to the designer's root component.
 */
using System;
using System.Threading;
using System.Text;
using System.ComponentModel;
using System.Security.Permissions;
using System.ComponentModel.Design;

namespace Briderix.Mail
{
    [ToolboxItem(false)]
    public class ComponentBase : Component
    {
        /// <summary>
        /// Backing field for SynchronizingObject. While it is null, handlers run on whatever thread
        /// raises the event.
        /// </summary>
        private ISynchronizeInvoke synchronizingObject;

        internal ComponentBase()
        {
            // Created once per instance and never replaced, because the setter is private, so
            // callers can lock on it for the component's whole lifetime.
            this.SyncRoot = new object();

			// Any exception from asserting reflection permission is ignored, so construction
			// always goes on to the license check.
			try
			{
				new ReflectionPermission(PermissionState.Unrestricted).Assert();
			}
			catch
			{
			}

            // GetType() returns the runtime type, so the license checked belongs to the derived
            // component. LicenseManager.Validate throws LicenseException when no license is
            // granted, and the constructor then fails.
            LicenseManager.Validate(GetType());

            this.Tag = null;
        }

        internal void StartWorker(ParameterizedThreadStart threadStart, params object[] parameters)
        {
            // Overload for callers that do not need the error flag; the local flag is discarded
            // after the call.
            bool error = false;
            this.StartWorker(threadStart, ref error, parameters);
        }

        /// <summary>
        /// Invokes threadStart on the calling thread, passing the whole parameters array as its
        /// single object argument, and returns only after the delegate does.
        /// </summary>
        internal void StartWorker(ParameterizedThreadStart threadStart, ref bool error, params object[] parameters)
        {
            threadStart(parameters);
        }

        [Category("Marshaling Data"), Description("The object used to marshal data to the UI thread (for raising events)."), DefaultValue(null)]
        public ISynchronizeInvoke SynchronizingObject
        {
            get
            {
                try
                {
                    // The designer lookup runs only while the field is still null and the
                    // component is in design mode; at run time an unset field stays null.
                    if (this.synchronizingObject == null && this.DesignMode)
                    {
                        IDesignerHost designerHost = (IDesignerHost)this.GetService(typeof(IDesignerHost));

                        if (designerHost != null)
                        {
							// The root component is cached only if it implements
							// ISynchronizeInvoke; any other root leaves the field null.
							if (designerHost.RootComponent != null && designerHost.RootComponent is ISynchronizeInvoke)
							{
								this.synchronizingObject = designerHost.RootComponent as ISynchronizeInvoke;
							}
                        }
                    }
                }
                catch (Exception)
                {
                    // Failures in the designer lookup are swallowed, and the getter then returns
                    // whatever the field holds, possibly null.
                    ;
                }

                return this.synchronizingObject;
            }
            set
            {
                this.synchronizingObject = value;
            }
        }

        [Browsable(false)]
        public object SyncRoot { get; private set; }

        /// <summary>Causes the UserState event to be raised with the specified message and state.</summary>
        /// <param name="message">The message to send.</param>
        /// <param name="state">The state to send.</param>
        public void Marshal(string message, object state)
        {
            this.OnUserState(new UserStateEventArgs(message, state));
        }

        /// <summary>Causes the Error event to be raised with the specified exception.</summary>
        /// <param name="exception">The exception to send.</param>
        public void Marshal(Exception exception)
        {
            this.OnError(new ErrorEventArgs(exception));
        }

        /// <summary>
        /// Does nothing here; derived components override it to carry out the call that
        /// RunWorkerThread passes in.
        /// </summary>
        internal virtual void HandleWork(ComponentBase.MarshalCall call)
        {
        }

        /// <summary>
        /// The argument is cast with as, so anything that is not a MarshalCall reaches HandleWork
        /// as null.
        /// </summary>
        internal void RunWorkerThread(object o)
        {
            try
            {
                // Only an unnamed thread is given a name, so a name set by the caller is kept.
                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "PowerTCP Worker";
                }

                this.HandleWork(o as ComponentBase.MarshalCall);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; subscribers receive it through the Error event
                // instead.
                this.Marshal(ex);
            }
        }

        /// <summary>
        /// execute chooses a blocking Invoke over a queued BeginInvoke when marshaling. Both On*
        /// methods here pass false, so the raising thread does not wait for the handler.
        /// </summary>
        internal void RaiseEvent(Delegate call, EventArgs e, bool execute)
        {
            // A null delegate means there are no subscribers, so nothing is raised.
            if (call != null)
            {
                if (this.SynchronizingObject != null && this.SynchronizingObject.InvokeRequired)
                {
                    if (execute)
                    {
                        this.SynchronizingObject.Invoke(call, new object[] { this, e });
                    }
                    else
                    {
                        this.SynchronizingObject.BeginInvoke(call, new object[] { this, e });
                    }
                }
                else
                {
                    // With no synchronizing object, or when already on its thread, handlers run
                    // synchronously here. DynamicInvoke wraps any handler exception in
                    // TargetInvocationException.
                    call.DynamicInvoke(new object[] { this, e });
                }
            }
        }

        protected virtual void OnUserState(UserStateEventArgs e)
        {
            // The event field is read once and passed on, so a handler removed after this point
            // still receives this event.
            this.RaiseEvent(this.UserState, e, false);
        }

        [Category("Marshaled Data")]
        [Description("Raised when Marshal(string, object) is used.")]
        public event EventHandler<UserStateEventArgs> UserState;

        protected virtual void OnError(ErrorEventArgs e)
        {
            this.RaiseEvent(this.Error, e, false);
        }

        [Category("Marshaled Data")]
        [Description("Raised when an unhandled Exception is thrown on a worker thread or Marshal(Exception) is used.")]
        public event EventHandler<ErrorEventArgs> Error;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Encoding Encoding { get; set; }

        [Browsable(false), DefaultValue(null)]
        public object Tag { get; set; }

        /// <summary>
        /// Pairs a delegate with its arguments; both are readonly and fixed when the call is built.
        /// </summary>
        internal class MarshalCall
        {
            internal MarshalCall(Delegate method, params object[] parameters)
            {
                this.Arguments = parameters;
                this.Callback = method;
            }

            internal readonly object[] Arguments;
            internal readonly Delegate Callback;
        }
    }

    public class UserStateEventArgs : EventArgs
    {
        internal UserStateEventArgs(string message, object state)
        {
            this.Message = message;
            this.UserState = state;
        }

        public string Message { get; private set; }

        public object UserState { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        private Exception except;

        public ErrorEventArgs(Exception exception)
        {
            this.except = exception;
        }

        public Exception GetException()
        {
            // Returns the exception exactly as given to the constructor, which may be null.
            return this.except;
        }
    }
}
