// Stand-in for the BM.Tools.ProcessEngine library, which no registry serves: only what Program calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BM.Tools.ProcessEngine
{
    public class ContextBase
    {
        public Dictionary<string, object> UserData { get; } = new Dictionary<string, object>();
    }

    public interface IActivity
    {
        void Execute(ContextBase context);
    }
}

namespace BM.Tools.ProcessEngine.Invoker
{
    /// <summary>
    ///  Runs the activities that the process flows list, in their order
    /// </summary>
    public class BpeInvoker
    {
        private string[] processFlowXmlPaths;
        private string[] activityAssemblyNames;
        private List<IActivity> activities = new List<IActivity>();

        public BpeInvoker(string parametersPath, object parameters, string[] processFlowXmlPaths, string[] activityAssemblyNames, Type globalVariablesType)
        {
            this.processFlowXmlPaths = processFlowXmlPaths;
            this.activityAssemblyNames = activityAssemblyNames;
        }

        public void PrepareInvoker(ContextBase context)
        {
            foreach (string path in processFlowXmlPaths)
            {
                foreach (XElement activity in XDocument.Load(path.Replace('\\', '/')).Descendants("Activity"))
                {
                    Type type = activityAssemblyNames.Select(name => Type.GetType(activity.Value + ", " + name)).First(found => found != null);
                    activities.Add((IActivity)Activator.CreateInstance(type));
                }
            }
        }

        public void RunInvoker(ContextBase context)
        {
            foreach (IActivity activity in activities)
            {
                activity.Execute(context);
            }
        }
    }
}
