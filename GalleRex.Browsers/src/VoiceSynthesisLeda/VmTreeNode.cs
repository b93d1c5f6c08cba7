/*
 * A tree node for a voice macro, with one green child per macro item whose text comes from the
 * item's ToString and whose Tag holds the item itself. The node starts collapsed; the indexed
 * constructor relabels it with a 1-based number, so index 0 and name "Door" gives "vm.1 - Door".
 * It also acts as its own IEnumerator over its children, while GetEnumerator hands out a fresh
 * enumerator on each call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
    public class VmTreeNode : TreeNode, IEnumerator
    {
        private VoiceMacro _vm;
        private IEnumerator _nodeEnumerator;
        public VmTreeNode(String messaggio) : base(messaggio)
        {
            this.Text = messaggio;
            
        }

        public VmTreeNode(VoiceMacro vm): this(vm.Name)
        {
            // An empty macro gets no children.
            if (!vm.IsEmpty)
            {
                List<TreeNode> nodeList = new List<TreeNode>();
                for (int i = 0; i < vm.Count; i++)
                {
                    TreeNode item = new TreeNode();
                    item.ForeColor = System.Drawing.Color.Green;
                    item.Text = vm.GetItem(i).ToString();
                    item.Tag = vm.GetItem(i);
                    nodeList.Add(item);
                }
                this.Nodes.AddRange(nodeList.ToArray());
            }
            this.Collapse();
            _vm = vm;
        }

        public VmTreeNode(VoiceMacro vm, int index)
            : this(vm)
        {
            this.Text = "vm." + (index + 1) + " - " + vm.Name;
        }

        public VoiceMacro VoiceMacro
        {
            get
            {
                return _vm;
            }
        }

        #region IEnumerator Membri di

        public IEnumerator GetEnumerator()
        {
            return this.Nodes.GetEnumerator();
        }

        /// <summary>
        /// These members share one enumerator over Nodes, so the position carries from one call to
        /// the next until Reset is called.
        /// </summary>
        public bool MoveNext()
        {
            if (_nodeEnumerator == null)
                _nodeEnumerator = this.Nodes.GetEnumerator();
            return _nodeEnumerator.MoveNext();
        }



        public void Reset()
        {
            // Clearing the field makes the next MoveNext start again from the first child.
            _nodeEnumerator = null;
        }



        object IEnumerator.Current
        {
            get
            {
                return (_nodeEnumerator ?? this.Nodes.GetEnumerator()).Current;
            }
        }

        #endregion
    }
}
