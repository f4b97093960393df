/*
 * Carries the data for one menu node as a serializable record: an id, an optional parent id
 * linking it to another node, display texts, a path, a url with its target, and a level.
 */
using System;

namespace BL.BetterControls
{
    [Serializable]
    public class _MenuData
    {
        public Guid NodeId { get; set; }
        public Guid? NodeParentId { get; set; }
        public string NodeName { get; set; }
        public string NodeToolTip { get; set; }
        public string NodePath { get; set; }
        public string NodeNavUrl { get; set; }
        public string NodeTarget { get; set; }
        public int NodeLevel { get; set; }

        public _MenuData()
        { }
        /// <summary>
        /// Copies each argument into its property unchecked; the empty constructor leaves
        /// Guid.Empty, null and zero.
        /// </summary>
        public _MenuData(Guid nodeId, Guid? nodeParentId, string nodeName, string nodeToolTip, string nodePath, string nodeNavUrl, string nodeTarget, int nodeLevel)
        {
            this.NodeId = nodeId;
            this.NodeParentId = nodeParentId;
            this.NodeName = nodeName;
            this.NodeToolTip = nodeToolTip;
            this.NodePath = nodePath;
            this.NodeNavUrl = nodeNavUrl;
            this.NodeTarget = nodeTarget;
            this.NodeLevel = nodeLevel;
        }
    }
}
