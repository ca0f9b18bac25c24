/*
 * Drives a TreeView listing download items and receivers with their PDAs. It keeps check states in
 * step with the objects stored in node tags and shows per-PDA progress. The constructor hooks the
 * check and collapse events, and Initialize then builds both roots and subscribes to the monitor.
 * A check change propagates up and down, writes the state back to the node's IDownloadItem or
 * IAccessing, and runs the callback. Monitor events set the package total, clear interruption
 * flags when a port begins, and rewrite PDA texts as progress arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Migrant
{
    public class TreeProcess
    {
        readonly TreeView _tree;
        TreeNode _root数据项, _root接收器;
        readonly Action _actionAfterCheck;
        /// <summary>
        /// Package total used as the denominator in progress text. It is 0 until OnSetPackageNumber
        /// fires.
        /// </summary>
        int _total;
        IDownloadMonitor _monitor;
        /// <summary>
        /// Re-entry guard, since changing Checked on other nodes during propagation raises
        /// AfterCheck again.
        /// </summary>
        bool _inchecking;

        public TreeProcess(TreeView view, Action actionAfterCheck)
        {
            this._tree = view;
            this._actionAfterCheck = actionAfterCheck;
            this._tree.AfterCheck += AfterCheck;
            this._tree.BeforeCollapse += BeforeCollapse;
        }

        public void Initialize(IDownloadMonitor monitor, IEnumerable<IDownloadItem> items, IEnumerable<IAccessing> accessors)
        {
            _monitor = monitor;
            _root数据项 = TreeTools.AddRoot(_tree, "node数据项", "数据项", 10);
            _root接收器 = TreeTools.AddRoot(_tree, "node接收器", "接收器", 5);
            TreeNode node;

            foreach (var item in items)
            {
                // Every download item starts selected.
                item.Selected = true;
                node = TreeTools.AddNode(_root数据项, "node" + item.Name, item.Name, item.ImageIndex, item.ImageIndex);
                node.Tag = item;
            }

            TreeNode nodePda;

            foreach (var accessor in accessors)
            {
                node = TreeTools.AddNode(_root接收器, accessor.ToString(), accessor.ToString(), 5,5);
                node.Tag = accessor;
                // The receiver's box reflects its current InAccessing state.
                node.Checked = accessor.InAccessing;

                foreach (var pda in accessor.Codes)
                {
                    // Each PDA child carries a PDA tag whose Interrupted flag controls later
                    // progress updates.
                    nodePda = new TreeNode(pda.ToString()) { ImageIndex = 5, Tag = new PDA(pda) };
                    node.Nodes.Add(nodePda);
                }
            }

            _tree.ExpandAll();
            // Run the callback once so dependent UI matches the initial tree.
            _actionAfterCheck();
            // Monitor handlers are attached after the tree is built because they walk _root接收器.
            _monitor.OnSetPackageNumber += OnSetPackageNumber;
            _monitor.OnBeginAtAccessor += OnBeginAtAccessor;
            _monitor.OnProcessing += OnProcessing;
        }

        void OnSetPackageNumber(int total)
        {
            this._total = total;
        }

        void OnBeginAtAccessor(int com, string portName,ReturnInfomation information)
        {
            IAccessing accessing;
            PDA pda;

            foreach (TreeNode nodeCom in _root接收器.Nodes)
            {
                accessing = nodeCom.Tag as IAccessing;

                // Receivers are matched to the event by PortName.
                if (accessing == null || accessing.PortName != portName)
                    continue;

                foreach (TreeNode nodePda in nodeCom.Nodes)
                {
                    pda = nodePda.Tag as PDA;

                    if (pda == null)
                        continue;

                    // Clearing the flag lets this PDA's text update again for the new run.
                    pda.Interrupted = false;
                    
                }   
            }

        }

        void OnProcessing(int com, string portName, string propertyName, int complete, byte[] codes)
        {
            // A null codes array means there is nothing to refresh.
            if (codes == null)
                return;

           
            IAccessing accessing;

            foreach (TreeNode nodeCom in _root接收器.Nodes)
            {
                accessing = nodeCom.Tag as IAccessing;

                if (accessing == null || accessing.PortName != portName)
                    continue;

                foreach (TreeNode nodePda in nodeCom.Nodes)
                    Refresh(nodePda, complete, codes);
            }

        }

        void Refresh(TreeNode pdaNode, int complete, IEnumerable<byte> codes)
        {
            PDA pda = pdaNode.Tag as PDA;

            if (pda == null)
                return;

            // An interrupted PDA keeps its interruption text until OnBeginAtAccessor clears the
            // flag.
            if (pda.Interrupted)
                return;

            pdaNode.Text = GetText(pda, complete, codes);
        }

        /// <summary>
        /// If the PDA's code is among codes, the text shows progress; for example, code 3, complete
        /// 5 and total 20 give "3:5/20". Otherwise the PDA is marked interrupted and shows the
        /// interruption text.
        /// </summary>
        String GetText(PDA pda, int complete, IEnumerable<byte> codes)
        {
            foreach (var code in codes)
            {
                if (pda.Code != code)
                    continue;

                return String.Format("{0}:{1}/{2}", pda.Code, complete, _total);
            }

            pda.Interrupted = true;
            return String.Format("{0}:下载中断 @ {1}/{2}",pda.Code, complete, _total);
        }

        void AfterCheck(object sender, TreeViewEventArgs e)
        {
            AfterCheck(e.Node);
        }

        void AfterCheck(TreeNode node)
        {
            // Nested AfterCheck calls raised during propagation skip Check through the guard, but
            // still sync their own tags and run the callback.
            Check(node);
            IDownloadItem item = node.Tag as IDownloadItem;
            if (item != null)
                Check(node, item);

            IAccessing accessor = node.Tag as IAccessing;
            if (accessor != null)
                Check(node, accessor);
            _actionAfterCheck();
        }

        void Check(TreeNode node)
        {
            if (_inchecking)
                return;

            _inchecking = true;

            // Update the ancestors first, then push this node's state down to each child.
            TreeTools.CheckUp(node);

            foreach (TreeNode child in node.Nodes)
                TreeTools.CheckDown(child);

            _inchecking = false;
        }

        static void Check(TreeNode node, IDownloadItem item)
        {
            item.Selected = node.Checked;
        }

        static void Check(TreeNode node, IAccessing accessor)
        {
            bool isChecked = node.Checked;
            accessor.InAccessing = isChecked;
            // Image 0 marks a receiver that is accessing and image 1 one that is not.
            int imageIndex = isChecked ? 0 : 1;
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
        }

        static void BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Cancelling every collapse keeps the tree fully expanded after ExpandAll.
            e.Cancel = true;
        }
    }
}
