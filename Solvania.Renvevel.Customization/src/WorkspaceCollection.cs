using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Class that contains workspaces collection
    /// </summary>
    public class WorkspaceCollection : CustomizationCollection, IEnumerable<Workspace>
    {
        /// <summary>
        /// Enumerates the workspaces as Workspace.
        /// </summary>
        public new IEnumerator<Workspace> GetEnumerator()
        {
            foreach (Workspace workspace in List)
                yield return workspace;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal WorkspaceCollection()
            : base(null)
        {
            WorkspaceConfigurations = new WorkspaceConfigurationCollection(Owner);
        }

        /// <summary>
        /// Collection of workspace instances
        /// </summary>
        /// <param name="owner">Parent header section which holds the workspace configuration collection class</param>
        internal WorkspaceCollection(HeaderSection owner)
            : base(owner)
        {
            WorkspaceConfigurations = new WorkspaceConfigurationCollection(Owner);
        }

        /// <summary>
        /// Workspace instance returned by index
        /// </summary>
        /// <param name="index">Index of the workspace being accessed</param>
        /// <returns>Workspace instance</returns>
        public Workspace this[int index]
        {
            get { return List[index] as Workspace; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Adds workspace to collection, if its not added already
        /// </summary>
        /// <param name="workspace">Workspace instance that is added</param>
        public void Add(Workspace workspace)
        {
            if (!CustomizationSection.IsParsing && Contains(workspace))
                return;

            OnInsert(List.Count, workspace);
            List.Add(workspace);
        }

        /// <summary>
        /// Return true or false based on whether the workspace instance is present in the collection
        /// </summary>
        /// <param name="value">Workspace instance being looked up</param>
        /// <returns>True if present false if not present</returns>
        public bool Contains(Workspace value)
        {
            return List.Contains(value);
        }

        /// <summary>
        ///  Copy workspace instances to array
        /// </summary>
        /// <param name="array">An array of Workspace elements</param>
        /// <param name="index">index of the workspace instance in the collection</param>
        public void CopyTo(Workspace[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Return index for the specified workspace instance
        /// </summary>
        /// <param name="value">workspace instance</param>
        /// <returns>index of the queried workspace</returns>
        public int IndexOf(Workspace value)
        {
            return List.IndexOf(value);
        }

        /// <summary>
        /// Insert workspace instance at specified index
        /// </summary>
        /// <param name="index">index where the instance needs to be inserted</param>
        /// <param name="value">Workspace instance being added</param>
        public void Insert(int index, Workspace value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// Sets the default workspace
        /// </summary>
        /// <param name="elementId">Element id</param>
        /// <returns>true if match found</returns>
        public bool SetDefaultWorkspace(string elementId)
        {
            bool matchFound = false;
            foreach (Workspace workspace in List)
            {
                // check this workspce for WorkspaceElementName matches
                if (workspace.ElementID.Equals(elementId))
                {
                    if (!workspace.DefaultWorkspace)
                    {
                        workspace.SerializedDefaultWorkspace = true;
                        matchFound = true;
                        continue;
                    }
                    else
                    {
                        matchFound = true;
                    }
                    break;
                }

                if (workspace.DefaultWorkspace)
                {
                    workspace.SerializedDefaultWorkspace = false;
                }
            }
            return matchFound;
        }

        /// <summary>
        /// Sets the default workspace 
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>true, if found</returns>
        public bool SetDefaultWorkspaceByName(string name)
        {
            bool matchFound = false;
            foreach (Workspace workspace in List)
            {
                // check this workspace for WorkspaceElementName matches
                if (string.Equals(workspace.Name, name, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!workspace.DefaultWorkspace)
                    {
                        workspace.SerializedDefaultWorkspace = true;
                        matchFound = true;
                        continue;
                    }
                    else
                    {
                        matchFound = true;
                    }
                    break;
                }

                if (workspace.DefaultWorkspace)
                {
                    workspace.SerializedDefaultWorkspace = false;
                }
            }
            return matchFound;
        }

        /// <summary>
        /// Removes the specified workspace from the list
        /// </summary>
        /// <param name="Workspace">Workspace to remove</param>
        public void Remove(Workspace Workspace)
        {
            if (!List.Contains(Workspace))
                return;

            List.Remove(Workspace);
        }

        /// <summary>
        /// Removes the specified workspace from the list at the specified index
        /// </summary>
        /// <param name="index">Index of the workspace to remove</param>
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }
        /// <summary>
        /// Validates.
        /// </summary>
        /// <param name="value">Value to validate</param>
        protected override void OnValidate(Object value)
        {
            base.OnValidate(value);
        }

        /// <summary>
        /// PostProcesses the workspace collection contained in C3DCustomizationSection.
        /// </summary>
        /// <param name="owner">Owner header section</param>
        internal override void PostProcessCollection(CustomizationElement owner)
        {
            base.PostProcessCollection(owner as HeaderSection);

            if (WorkspaceConfigurations == null)
            {
                WorkspaceConfigurations = new WorkspaceConfigurationCollection(Owner);
            }
            if (WorkspaceConfigurations != null)
            {
                WorkspaceConfigurations.PostProcess(Owner);
            }


            foreach (Workspace workspace in List)
            {
                if (workspace != null)
                    workspace.PostProcess(Owner.CustomizationSection);
            }
        }
        /// <summary>
        /// Performs the insert complete operation for the Workspace collection level. It adds the specified Workspace object 
        /// to the Workspace collection  level.
        /// </summary>
        /// <param name="idx">Index to Workspace collection.</param>
        /// <param name="o">Workspace object.</param>
        protected override void OnInsertComplete(int idx, object o)
        {
            base.OnInsertComplete(idx, o);
        }

        /// <summary>
        /// Parent, customization section.
        /// </summary>
        [XmlIgnore]
        public new HeaderSection Owner
        {
            get { return base.Owner as HeaderSection; }
            set { base.Owner = value; }
        }

        internal WorkspaceConfigurationCollection WorkspaceConfigurations
        {
            get;
            set;
        }
    }
}
