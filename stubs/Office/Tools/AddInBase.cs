// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: the
// base of an add-in's ThisAddIn, with the load sequence the runtime runs when Word loads the add-in.
using System;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;

namespace Microsoft.Office.Tools
{
    public class AddInBase
    {
        private readonly ApplicationFactory factory;
        private readonly IServiceProvider serviceProvider;

        protected AddInBase(ApplicationFactory factory, IServiceProvider serviceProvider)
        {
            this.factory = factory;
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        protected virtual void Initialize()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        /// <summary>
        /// The ribbons the add-in shows; the runtime asks for them between Initialize and Startup.
        /// </summary>
        protected virtual IRibbonExtension[] CreateRibbonObjects()
        {
            return new IRibbonExtension[0];
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// An object of the host (e.g. the Word Application), as the host's services hand it out.
        /// </summary>
        protected T GetHostItem<T>()
        {
            return (T)serviceProvider.GetService(typeof(T));
        }

        /// <summary>
        /// Loads the add-in: Initialize, then its ribbons are created and registered with the
        /// ribbon factory, then FinishInitialization, which raises Startup.
        /// </summary>
        internal void Load()
        {
            Initialize();
            factory.GetRibbonFactory().Ribbons.AddRange(CreateRibbonObjects());
            FinishInitialization();
        }

        /// <summary>
        /// Unloads the add-in, raising Shutdown.
        /// </summary>
        internal void Unload()
        {
            OnShutdown();
        }
    }
}
