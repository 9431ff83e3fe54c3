/*
 * Lets the user pick an implementation from a tree, built when the form loads, of the atomic
 * software components in EcuSWComposition, their internal behaviours and those behaviours'
 * implementations. Setting SelectedImplementation before loading preselects the matching node,
 * found while the tree is filled; reading it returns the Tag of the currently selected node, so a
 * component or behaviour node yields null through the failed as-cast. Apply copies the current
 * selection into the field before the base handler runs.
 */
using System;

using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.DialogFoundation.DialogBase;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Properties;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.SoftwareSystems;
using torneTec.SystemDesk.Entities.SoftwareSystems.Implementation;
using torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour;
using torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent;
using System.Windows.Forms;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
	public partial class ImplementationSelectionDialog : SelectionDialog
	{

		#region Atribut

		private readonly IDialogManager dialogManager;

		/// <summary>
		/// Implementation to preselect, set through the property setter; Apply overwrites it with
		/// the current tree selection.
		/// </summary>
		private ImplementationEntityValue selectedImplementation;
		/// <summary>
		/// Node found for selectedImplementation while loading; stays null when no implementation
		/// matches.
		/// </summary>
		private TreeNode selectedImplementationTreeNode;

		#endregion

		#region Eigenschaften

		public EcuSoftwareCompositionValue EcuSWComposition { get; set; }

		public ImplementationEntityValue SelectedImplementation
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				if (base.TreeView.SelectedNode != null)
				{
					return base.TreeView.SelectedNode.Tag as ImplementationEntityValue;
				}

				return null;
			}
			set
			{
				selectedImplementation = value;
			}
		}


		#endregion

		#region Konstruktoren

		public ImplementationSelectionDialog(IDialogManager dialogManager)
		{
			InitializeComponent();

			Text = EntitiesEcuConfigurationsPresentationResources.ImplementationSelectionCaption;

			this.dialogManager = dialogManager;
		}
		#endregion

		#region Events überschreiben

		#region Schaltflächen

		public override void OnButtonHelpClicked(object sender, EventArgs e)
		{
			IHelpContext context = HelpManager.CreateHelpContext(101, 1030, 123);

			if (context != null)
			{
				context.Show();
			}

		}


		public override void OnContextMenuPropertiesClicked()
		{
			if (TreeView.SelectedNode != null &&
				TreeView.SelectedNode.Tag is ImplementationEntityValue)
			{
				// The entity may be renamed in its properties dialog, so the node text is
				// refreshed from Name afterwards; only nodes tagged with an implementation react.
				this.dialogManager.ShowDialog(TreeView.SelectedNode.Tag);
				TreeView.SelectedNode.Text = ((ImplementationEntityValue)TreeView.SelectedNode.Tag).Name;
			}
		}

		public override void OnButtonApplyClicked(object sender, EventArgs e)
		{
			selectedImplementation = SelectedImplementation;

			base.OnButtonApplyClicked(sender, e);
		}

		#endregion
		#endregion


		private void ImplementationSelectionDialog_Load(object sender, EventArgs e)
		{

			// Without a composition the handler returns before the image list is created and
			// before any node is added.
			if (EcuSWComposition == null)
			{
				return;
			}

			// The image list is disposed with the form's components.
			this.components = new System.ComponentModel.Container();
			this.TreeView.ImageList = new ImageList(this.components);
			// AddStrip returns the index of the first image it appends; each helper call appends
			// its own strip and uses the index it gets back.
			int atomicImageIndex = TreeView.ImageList.Images.AddStrip(Entities.EntityFoundation.Core.BaseElement.DefaultImageOfElement<AtomicSoftwareComponentValue>());
			TreeNode atomicNode;

			foreach (AtomicSoftwareComponentValue atomic in EcuSWComposition.AtomicSoftwareComponentValues)
			{
				atomicNode = new TreeNode();
				atomicNode.Tag = atomic;
				atomicNode.Text = atomic.Name;
				atomicNode.ImageIndex = atomicImageIndex;
				atomicNode.SelectedImageIndex = atomicImageIndex;


				AddInternalBehaviors(atomic, atomicNode.Nodes);

				// Components without internal behaviours are left out; a behaviour with no
				// implementations still counts, so its component is shown.
				if (atomicNode.Nodes.Count > 0)
				{
					this.Nodes.Add(atomicNode);
				}
				// Assigned after every component; the value stays null until AddImplementations
				// has matched selectedImplementation, and the last assignment is the one that
				// remains.
				this.TreeView.SelectedNode = selectedImplementationTreeNode;
			}

			foreach (TreeNode node in this.TreeView.Nodes)
			{
				node.Expand();
			}

		}

		private void AddInternalBehaviors(AtomicSoftwareComponentValue swc, TreeNodeCollection nodes)
		{

			int internalBehaviorIndex = TreeView.ImageList.Images.AddStrip(Entities.EntityFoundation.Core.BaseElement.DefaultImageOfElement<InternalBehaviourEntityValue>());
			TreeNode internalBehaviorNode;

			foreach (InternalBehaviourEntityValue internalBehavior in swc.InternalBehaviours)
			{
				internalBehaviorNode = new TreeNode();
				internalBehaviorNode.Tag = internalBehavior;
				internalBehaviorNode.ImageIndex = internalBehaviorIndex;
				internalBehaviorNode.SelectedImageIndex = internalBehaviorIndex;
				internalBehaviorNode.Text = internalBehavior.Name;
				nodes.Add(internalBehaviorNode);

				this.AddImplementations(internalBehavior, internalBehaviorNode.Nodes);
			}

			// Behaviour nodes are expanded here and component nodes in the Load handler, so
			// implementations are visible without the user expanding anything.
			foreach (TreeNode node in nodes)
			{
				node.Expand();
			}
		}

		private void AddImplementations(InternalBehaviourEntityValue internalBehaviour, TreeNodeCollection nodes)
		{

			int implementationIndex = TreeView.ImageList.Images.AddStrip(
				Entities.EntityFoundation.Core.BaseElement.DefaultImageOfElement<ImplementationEntityValue>());
			TreeNode implementationNode;

			foreach (ImplementationEntityValue implementation in internalBehaviour.Implementations)
			{
				implementationNode = new TreeNode();
				implementationNode.Tag = implementation;
				implementationNode.Text = implementation.Name;
				implementationNode.ImageIndex = implementationIndex;
				implementationNode.SelectedImageIndex = implementationIndex;

				nodes.Add(implementationNode);

				// When several implementations match, the last one in traversal order is kept as
				// the node to preselect.
				if (implementation == this.selectedImplementation)
				{
					this.selectedImplementationTreeNode = implementationNode;
				}
			}
		}
	}
}
