/*
 * Lets the user view and edit a voice macro table in a tree whose single root holds one VmTreeNode
 * per macro, kept in table order so a node's Index is the macro's table position. Assigning
 * VoiceMacroTable rebuilds the tree through RefreshVoiceMacroTable, which resets icons and then
 * button states; selection changes update the buttons the same way. Adding or modifying opens a
 * modal VMEditor, writes its macro back at the selected index, raises ModifiedVoiceMacroTableEvent
 * when the stored macro differed, and rebuilds the tree. Positions 0 to 2 are never edited here. A
 * static method turns a table into a list of ISDVoiceMacro entries with shifted indices.
 */
using System;
using System.Windows.Forms;
using GalleRex.Localization;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using GalleRex.Browsers.Properties;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
    public class VMTableEditor : UserControl, IStringManaged
    {
        /// <summary>
        /// These keys register the images in the constructor and are looked up again with
        /// IndexOfKey in SetImageTree, so a key changed in only one place yields index -1 in the
        /// other.
        /// </summary>
        private const string IMAGE_EMPTY = "empty";
        private const string IMAGE_VM = "music";
        private const string IMAGE_VM_CMD = "macrocommand";
        private const string IMAGE_VM_CMD_SILENCE = "macropause";
        private const string IMAGE_FULL_PROJECT = "microphone";
        #region Controls
        private IContainer components;
        private TreeView treeView;
        private Button btnAddVm;
        private Button btnDeleteVm;
        private Button btnModifyVM;
        #endregion

        #region Fields
        /// <summary>
        /// Prompt names copied into every VMEditor opened by add or modify; replaced as a whole by
        /// AddVoicePromptList.
        /// </summary>
        private List<String> _voicePromptList = new List<string>();
        /// <summary>
        /// Set to the table's first macro each time a non-empty table is assigned.
        /// </summary>
        private VoiceMacro _currentVoiceMacro;
        /// <summary>
        /// Table being edited; null until a non-empty table is assigned. The search, delete and
        /// refresh methods dereference it without a null check, so they need a table assigned
        /// first.
        /// </summary>
        private VoiceMacroTable _currentVoiceMacroTable;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode( "" );
            this.treeView = new System.Windows.Forms.TreeView();
            this.btnAddVm = new System.Windows.Forms.Button();
            this.btnDeleteVm = new System.Windows.Forms.Button();
            this.btnModifyVM = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.treeView.Location = new System.Drawing.Point( 7, 5 );
            this.treeView.Name = "treeView";
            treeNode1.Name = "root";
            treeNode1.Text = "";
            this.treeView.Nodes.AddRange( new System.Windows.Forms.TreeNode[] {
            treeNode1} );
            this.treeView.Size = new System.Drawing.Size( 402, 300 );
            this.treeView.TabIndex = 1;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.treeView_AfterSelect );
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler( this.treeView_NodeMouseDoubleClick );
            // 
            // btnAddVm
            // 
            this.btnAddVm.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.btnAddVm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddVm.Enabled = false;
            this.btnAddVm.Image = Resources.addvoicemacro;
            this.btnAddVm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddVm.Location = new System.Drawing.Point( 10, 311 );
            this.btnAddVm.Name = "btnAddVm";
            this.btnAddVm.Size = new System.Drawing.Size( 158, 25 );
            this.btnAddVm.TabIndex = 7;
            this.btnAddVm.Tag = "SYNT_AddVoiceMacro";
            this.btnAddVm.Text = "Aggiungi Voice Macro";
            this.btnAddVm.UseVisualStyleBackColor = true;
            this.btnAddVm.Click += new System.EventHandler( this.btnAddVm_Click );
            // 
            // btnDeleteVm
            // 
            this.btnDeleteVm.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.btnDeleteVm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteVm.Image = Resources.DeleteRedLittle;
            this.btnDeleteVm.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteVm.Location = new System.Drawing.Point( 316, 311 );
            this.btnDeleteVm.Name = "btnDeleteVm";
            this.btnDeleteVm.Size = new System.Drawing.Size( 93, 25 );
            this.btnDeleteVm.TabIndex = 6;
            this.btnDeleteVm.Tag = "SYNT_DELETE";
            this.btnDeleteVm.Text = "Elimina";
            this.btnDeleteVm.UseVisualStyleBackColor = true;
            this.btnDeleteVm.Visible = false;
            this.btnDeleteVm.Click += new System.EventHandler( this.btnDeleteVm_Click );
            // 
            // btnModifyVM
            // 
            this.btnModifyVM.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.btnModifyVM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModifyVM.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModifyVM.Location = new System.Drawing.Point( 217, 311 );
            this.btnModifyVM.Name = "btnModifyVM";
            this.btnModifyVM.Size = new System.Drawing.Size( 93, 25 );
            this.btnModifyVM.TabIndex = 8;
            this.btnModifyVM.Tag = "SYNT_ModifyVoiceMacro";
            this.btnModifyVM.Text = "Modifica";
            this.btnModifyVM.UseVisualStyleBackColor = true;
            this.btnModifyVM.Visible = false;
            this.btnModifyVM.Click += new System.EventHandler( this.btnModifyVM_Click );
            // 
            // VMTableEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.btnModifyVM );
            this.Controls.Add( this.btnAddVm );
            this.Controls.Add( this.btnDeleteVm );
            this.Controls.Add( this.treeView );
            this.Name = "VMTableEditor";
            this.Size = new System.Drawing.Size( 416, 343 );
            this.ResumeLayout( false );

        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// InitializeComponent must run first: it creates the tree and its one empty root node,
        /// which Root returns.
        /// </summary>
        public VMTableEditor()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Imposta la lista delle immagini.
            ImageList imageList = new ImageList();

            imageList.Images.Add( IMAGE_EMPTY, global::GalleRex.Browsers.Properties.Resources.empty );
            imageList.Images.Add( IMAGE_VM, global::GalleRex.Browsers.Properties.Resources.macro );
            imageList.Images.Add( IMAGE_VM_CMD, global::GalleRex.Browsers.Properties.Resources.macrocommand );
            imageList.Images.Add( IMAGE_VM_CMD_SILENCE, global::GalleRex.Browsers.Properties.Resources.macropause );
            imageList.Images.Add( IMAGE_FULL_PROJECT, global::GalleRex.Browsers.Properties.Resources.microphone );

            // Attached before SetImageTree, which looks icons up through treeView.ImageList; with
            // no macro nodes yet, that call only expands the root.
            treeView.ImageList = imageList;

            // Imposta i parametri di default.
            SetImageTree();

            // Imposta la localizzazione.
            StringManager.SetControlText( this );
            Root.Text = StringManager.GetString( "SYNT_VoiceMacroTable" );
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Fetched from the localization singleton on every read rather than cached.
        /// </summary>
        public StringManager StringManager { get { return BSLocalization.getInstance().StringManager; } }
        public VoiceMacroTable VoiceMacroTable
        {
            get
            {
                return _currentVoiceMacroTable;
            }
            set
            {
                // A null or empty table is ignored: the previous table and tree stay as they were
                // and no rebuild happens.
                if( value == null || value.Count == 0 )
                    return;

                _currentVoiceMacroTable = value;
                // GetItem(0) is reached only when Count is at least 1, as checked just above.
                _currentVoiceMacro = _currentVoiceMacroTable.GetItem( 0 );

                RefreshVoiceMacroTable();
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copies recorded message names into command texts: for each position i in messageName,
        /// every PLAY_VP, PLAY_VP_LP, PLAY_MSG or PLAY_MSG_LP command whose prompt or message index
        /// equals i takes messageName[i] as Text. For example messageName[2] renames every command
        /// with VPindex 2 or Index 2 in all macros. Silence and other commands keep their text, and
        /// the work grows as messages times macros times commands.
        /// </summary>
        public void UpdateMessageName( string[] messageName )
        {
            // Se è fallita la lettura dei nomi dei messaggi registrati, non eseguo l'aggiornamento.
            if( messageName == null )
                return;

            // Controllo che la tabella Voice Macro sia corretta.
            if( _currentVoiceMacroTable == null || _currentVoiceMacroTable.Count == 0 )
                return;

            for( int indexMessage = 0; indexMessage < messageName.Length; indexMessage++ )
            {
                string messageItem = messageName[ indexMessage ];

                // Controllo tutti i messaggi registrati una pe una.
                for( int indexVoiceMacro = 0; indexVoiceMacro < _currentVoiceMacroTable.Count; indexVoiceMacro++ )
                {
                    VoiceMacro vm = _currentVoiceMacroTable.GetItem( indexVoiceMacro );

                    // Controllo tutte le Voice Macro trovo i nuovi messaggi.
                    for( int indexVoiceMacroCommand = 0; indexVoiceMacroCommand < vm.Count; indexVoiceMacroCommand++ )
                    {
                        IVoiceMacroCommand vmCmd = vm.GetItem( indexVoiceMacroCommand );

                        switch( vmCmd.Type )
                        {
                            case VoiceCommandType.PLAY_VP:
                                if( ( (VoiceMacroCommandPlay)vmCmd ).VPindex == indexMessage )
                                    vmCmd.Text = messageItem;

                                // Continue here moves to the next command, which break would also
                                // do since nothing follows the switch.
                                continue;

                            case VoiceCommandType.PLAY_VP_LP:
                                if( ( (VoiceMacroCommandLoop)vmCmd ).VPindex == indexMessage )
                                    vmCmd.Text = messageItem;

                                continue;

                            case VoiceCommandType.PLAY_MSG:
                                if( ( (VoiceMacroCommandPlayMsg)vmCmd ).Index == indexMessage )
                                    vmCmd.Text = messageItem;

                                continue;

                            case VoiceCommandType.PLAY_MSG_LP:
                                if( ( (VoiceMacroCommandLoopMsg)vmCmd ).Index == indexMessage )
                                    vmCmd.Text = messageItem;

                                continue;
                        }
                    }
                }
            }

            // Refresh della tabella Voice Macro per salvare le modifiche.
            RefreshVoiceMacroTable();
        }
        /// <summary>
        /// Returns true at the first play or loop command, of any of the four kinds, that points at
        /// index in any macro, and false after scanning them all; commands of other types, such as
        /// silence, never match.
        /// </summary>
        public bool CheckVoiceMessagePresence( int index )
        {
            // Controllo tutte le Voice Macro trovo i nuovi messaggi.
            for( int indexVoiceMacro = 0; indexVoiceMacro < _currentVoiceMacroTable.Count; indexVoiceMacro++ )
            {
                VoiceMacro vm = _currentVoiceMacroTable.GetItem( indexVoiceMacro );

                for( int indexVoiceMacroCommand = 0; indexVoiceMacroCommand < vm.Count; indexVoiceMacroCommand++ )
                {
                    IVoiceMacroCommand vmCmd = vm.GetItem( indexVoiceMacroCommand );

                    switch( vmCmd.Type )
                    {
                        case VoiceCommandType.PLAY_VP:
                            if( ( (VoiceMacroCommandPlay)vmCmd ).VPindex == index )
                                return true;

                            break;

                        case VoiceCommandType.PLAY_VP_LP:
                            if( ( (VoiceMacroCommandLoop)vmCmd ).VPindex == index )
                                return true;

                            break;

                        case VoiceCommandType.PLAY_MSG:
                            if( ( (VoiceMacroCommandPlayMsg)vmCmd ).Index == index )
                                return true;

                            break;

                        case VoiceCommandType.PLAY_MSG_LP:
                            if( ( (VoiceMacroCommandLoopMsg)vmCmd ).Index == index )
                                return true;

                            break;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Rimuove gli VoiceMacro che sono associati alla voice prompt da rimuovere passata come parametro.
        /// </summary>
        /// <param name="index">Indice della voice prompt da rimuovere.</param>
        public void DeleteVoiceMacroFromVoicePrompt( int index )
        {
            // Controllo tutte le Voice Macro trovo i nuovi messaggi.
            for( int indexVoiceMacro = 0; indexVoiceMacro < _currentVoiceMacroTable.Count; indexVoiceMacro++ )
            {
                VoiceMacro vm = _currentVoiceMacroTable.GetItem( indexVoiceMacro );

                for( int indexVoiceMacroCommand = 0; indexVoiceMacroCommand < vm.Count; indexVoiceMacroCommand++ )
                {
                    IVoiceMacroCommand vmCmd = vm.GetItem( indexVoiceMacroCommand );

                    switch( vmCmd.Type )
                    {
                        case VoiceCommandType.PLAY_VP:
                            // A match removes the whole macro at indexVoiceMacro from the table,
                            // not only the matching command; the tree is rebuilt once after both
                            // loops.
                            if( ( (VoiceMacroCommandPlay)vmCmd ).VPindex == index )
                                _currentVoiceMacroTable.RemoveAt( indexVoiceMacro );
                            
                            break;

                        case VoiceCommandType.PLAY_VP_LP:
                            if( ( (VoiceMacroCommandLoop)vmCmd ).VPindex == index )
                                _currentVoiceMacroTable.RemoveAt( indexVoiceMacro );

                            break;

                        case VoiceCommandType.PLAY_MSG:
                            if( ( (VoiceMacroCommandPlayMsg)vmCmd ).Index == index )
                                _currentVoiceMacroTable.RemoveAt( indexVoiceMacro );

                            break;

                        case VoiceCommandType.PLAY_MSG_LP:
                            if( ( (VoiceMacroCommandLoopMsg)vmCmd ).Index == index )
                                _currentVoiceMacroTable.RemoveAt( indexVoiceMacro );

                            break;
                    }
                }
            }

            // Rinfresca la lista.
            RefreshVoiceMacroTable();
        }
        /// <summary>
        /// Blanks the text of every macro node so that SetImageTree then gives each one the empty
        /// icon.
        /// </summary>
        public void Clean()
        {
            foreach( VmTreeNode vnt in Root.Nodes )
            {
                vnt.Text = string.Empty;
            }

            SetImageTree();
            VoiceMacroTable = null;
        }
        /// <summary>
        /// Replaces the whole prompt list; the next editor opened gets the new names. Passing null
        /// makes AddRange throw ArgumentNullException after the list has already been cleared.
        /// </summary>
        public void AddVoicePromptList( string[] items )
        {
            _voicePromptList.Clear();
            _voicePromptList.AddRange( items );
        }
        /// <summary>
        /// Converts a table into device entries: one ISDVoiceMacro per macro, in table order, each
        /// holding its commands followed by a finish entry. Prompt commands carry VPindex plus 15,
        /// message commands carry their Address unchanged, and silences their milliseconds; command
        /// types outside these five are dropped. Being static, it works on the table passed in, not
        /// the one shown in the tree.
        /// </summary>
        public static List<ISDVoiceMacro> GetVoiceMacroTableEntry( VoiceMacroTable vmtable )
        {
            List<ISDVoiceMacro> vml = new List<ISDVoiceMacro>();
            ISDVoiceMacro sdVm = null;

            for( int indexVm = 0; indexVm < vmtable.Count; indexVm++ )
            {
                VoiceMacro vm = vmtable.GetItem( indexVm );

                // ATTENZIONE!!!
                // Il puntatore aggiugnto al pacchetto è uno spot rispetto a quello di lettura del file perchè
                // nel codice firmware l'indice a cui corrisponde le voice macro viene incrementato di una unità.
                ushort indice = (ushort)( indexVm + 2 );

                sdVm = new ISDVoiceMacro( vm.Name, indice );

                for( int i = 0; i < vm.Count; i++ )
                {
                    IVoiceMacroCommand vmCommand = vm.GetItem( i );

                    switch( vmCommand.Type )
                    {
                        case VoiceCommandType.PLAY_VP_LP:
                            // VPindex 3 becomes 18 here, and the plain play case below applies the
                            // same offset.
                            ushort indexPlayLoop = (ushort)( ( (VoiceMacroCommandLoop)vmCommand ).VPindex + 15 );
                            sdVm.AddPlayLoopCommand( indexPlayLoop, ( (VoiceMacroCommandLoop)vmCommand ).Loop );
                            break;

                        case VoiceCommandType.PLAY_VP:
                            ushort indexPlay = (ushort)( ( (VoiceMacroCommandPlay)vmCommand ).VPindex + 15 );
                            sdVm.AddPlayCommand( indexPlay );
                            break;

                        case VoiceCommandType.PLAY_MSG:
                            // Message commands pass Address, not Index, so they carry no offset.
                            sdVm.AddPlayMessageCommand( ( (VoiceMacroCommandPlayMsg)vmCommand ).Address );
                            break;

                        case VoiceCommandType.PLAY_MSG_LP:
                            sdVm.AddPlayLoopMessageCommand(
                                ( (VoiceMacroCommandLoopMsg)vmCommand ).Address,
                                ( (VoiceMacroCommandLoopMsg)vmCommand ).Loop );
                            break;

                        case VoiceCommandType.PLAY_SIL:
                            sdVm.AddSilenceCommand( ( (VoiceMacroCommandSilence)vmCommand ).Milliseconds );
                            break;
                    }
                }

                // Added even when the macro has no commands, so every entry ends with a finish
                // entry.
                sdVm.AddFinish();

                // Aggiugne la nuova voice macro alla lista.
                vml.Add( sdVm );
            }

            return vml;
        }

        /// <summary>
        /// Folder handed to every VMEditor this control opens.
        /// </summary>
        public string ProjectFolder { get; set; }

        #endregion

        #region Private Properties
        /// <summary>
        /// Always the first top-level node created by InitializeComponent; rebuilding only clears
        /// its children, so it is never replaced.
        /// </summary>
        private TreeNode Root { get { return treeView.Nodes[ 0 ]; } }
        private String RootName { get { return Root.Name; } }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sets icons from current state: a macro node with text gets the macro icon and a blank
        /// one the empty icon; each child command node gets the pause icon for PLAY_SIL and the
        /// command icon otherwise. Every child's Tag must hold an IVoiceMacroCommand, or the cast
        /// throws. The root gets the project icon only when it has children, and is expanded on
        /// every call.
        /// </summary>
        private void SetImageTree()
        {
            foreach( VmTreeNode vmTn in Root.Nodes )
            {
                if( vmTn.Text != String.Empty )
                {
                    vmTn.ImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_VM );
                    vmTn.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_VM );
                }
                else
                {
                    vmTn.ImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_EMPTY );
                    vmTn.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_EMPTY );
                }

                foreach( TreeNode voiceMacroCommandTn in vmTn )
                {
                    IVoiceMacroCommand vmCmd = (IVoiceMacroCommand)voiceMacroCommandTn.Tag;
                    if ( vmCmd.Type == VoiceCommandType.PLAY_SIL )
                    {
                        voiceMacroCommandTn.ImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_VM_CMD_SILENCE );
                        voiceMacroCommandTn.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_VM_CMD_SILENCE );
                    }
                    else
                    {
                        voiceMacroCommandTn.ImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_VM_CMD );
                        voiceMacroCommandTn.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_VM_CMD );
                    }
                }
            }

            if( Root.Nodes.Count > 0 )
            {
                Root.ImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_FULL_PROJECT );
                Root.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey( IMAGE_FULL_PROJECT );
            }

            Root.Expand();
        }
        /// <summary>
        /// Rebuilds from scratch: each macro i becomes a VmTreeNode built with i, so node Index
        /// equals table position, which add, modify and delete rely on when they use
        /// SelectedNode.Index. Icons are set after the nodes are added, then the buttons, which
        /// follow whatever node is selected afterwards.
        /// </summary>
        private void RefreshVoiceMacroTable()
        {
            // Remove registered nodes in the table.
            Root.Nodes.Clear();


            // Add all of the voice macro in the table.
            List<VmTreeNode> nodeList = new List<VmTreeNode>();

            for( int i = 0; i < _currentVoiceMacroTable.Count; i++ )
            {
                VmTreeNode vmNode = new VmTreeNode( _currentVoiceMacroTable.GetItem( i ), i );
                nodeList.Add( vmNode );
            }

            // Aggiunge i nodi al tree.
            Root.Nodes.AddRange( nodeList.ToArray() );

            SetImageTree();

            ManageButtons();
        }
        /// <summary>
        /// Decides the three buttons from the selection: nothing selected leaves them unchanged;
        /// the root or positions 0 to 2 disable Add and hide Delete and Modify; a non-empty macro
        /// shows Delete and Modify with Add disabled; an empty macro enables only Add. For example
        /// selecting an empty macro at Index 3 enables Add.
        /// </summary>
        private void ManageButtons()
        {
            if( treeView.SelectedNode == null )
                return;

            // Non considero i nodi master.
            if( typeof( VmTreeNode ).IsInstanceOfType( treeView.SelectedNode ) == false )
            {
                btnAddVm.Enabled = false;
                btnDeleteVm.Visible = false;
                btnModifyVM.Visible = false;
                return;
            }

            // Non considero i nodi da 1 a 3 perchè sono riservati.
            if( treeView.SelectedNode.Index < 3 )
            {
                btnAddVm.Enabled = false;
                btnDeleteVm.Visible = false;
                btnModifyVM.Visible = false;
                return;
            }

            // Non ammetto più di una voice macro per ogni indice.
            if( ( (VmTreeNode)treeView.SelectedNode ).VoiceMacro.IsEmpty == false )
            {
                btnAddVm.Enabled = false;
                btnDeleteVm.Visible = true;
                btnModifyVM.Visible = true;
                return;
            }

            btnAddVm.Enabled = true;
            btnDeleteVm.Visible = false;
            btnModifyVM.Visible = false;
        }
        /// <summary>
        /// Repeats the ManageButtons guards because double-click also reaches here without going
        /// through the buttons. After the modal editor closes, the event fires only when the stored
        /// macro differs from the editor's and someone subscribes; the editor's macro is stored
        /// either way, then the tree is rebuilt.
        /// </summary>
        private void AddVoiceMacro()
        {
            // Non considero i nodi master.
            if( typeof( VmTreeNode ).IsInstanceOfType( treeView.SelectedNode ) == false )
                return;

            // Non considero i nodi da 1 a 3 perchè sono riservati.
            if( treeView.SelectedNode.Index < 3 )
                return;

            // Non ammetto più di una voice macro per ogni indice.
            if( ( (VmTreeNode)treeView.SelectedNode ).VoiceMacro.Count > 0 )
                return;

            VMEditor editor = new VMEditor( ProjectFolder );
            editor.AddVoicePromptList( _voicePromptList.ToArray() );
            editor.ShowDialog();

            // Se sono state fatte modifiche chiama l'evento di modifica dela lista.
            if( _currentVoiceMacroTable.GetItem( treeView.SelectedNode.Index ).Equals( editor.VoiceMacro ) == false && ModifiedVoiceMacroTableEvent != null )
                ModifiedVoiceMacroTableEvent( this, EventArgs.Empty );

            // Must come before RefreshVoiceMacroTable, which replaces every node including the
            // selected one.
            _currentVoiceMacroTable.SetItem( treeView.SelectedNode.Index, editor.VoiceMacro );

            // Refresh the treeview.
            RefreshVoiceMacroTable();
        }
        /// <summary>
        /// Same flow as AddVoiceMacro, but the editor starts from the selected macro and there is
        /// no emptiness check, so a direct call also opens it on an empty macro.
        /// </summary>
        private void ModifyVoiceMacro()
        {
            // Non considero i nodi master.
            if( typeof( VmTreeNode ).IsInstanceOfType( treeView.SelectedNode ) == false )
                return;

            // Non considero i nodi da 1 a 3 perchè sono riservati.
            if( treeView.SelectedNode.Index < 3 )
                return;

            VMEditor editor = new VMEditor( ProjectFolder, ( (VmTreeNode)treeView.SelectedNode ).VoiceMacro );
            editor.AddVoicePromptList( _voicePromptList.ToArray() );
            editor.ShowDialog();

            // Se sono state fatte modifiche chiama l'evento di modifica dela lista.
            if( _currentVoiceMacroTable.GetItem( treeView.SelectedNode.Index ).Equals( editor.VoiceMacro ) == false && ModifiedVoiceMacroTableEvent != null )
                ModifiedVoiceMacroTableEvent( this, EventArgs.Empty );

            _currentVoiceMacroTable.SetItem( treeView.SelectedNode.Index, editor.VoiceMacro );

            // Refresh the treeview.
            RefreshVoiceMacroTable();
        }
        #endregion

        #region Events
        private void btnAddVm_Click( object sender, EventArgs e )
        {
            AddVoiceMacro();
        }

        /// <summary>
        /// Same guards as add and modify. RemoveAt reports whether the table changed, and only then
        /// is the event raised; the tree is rebuilt in both cases.
        /// </summary>
        private void btnDeleteVm_Click( object sender, EventArgs e )
        {
            // Non considero i nodi master.
            if( typeof( VmTreeNode ).IsInstanceOfType( treeView.SelectedNode ) == false )
                return;

            // Non considero i nodi da 1 a 3 perchè sono riservati.
            if( treeView.SelectedNode.Index < 3 )
                return;

            bool changes = _currentVoiceMacroTable.RemoveAt( treeView.SelectedNode.Index );

            // Se sono state fatte modifiche chiama l'evento di modifica dela lista.
            if( changes && ModifiedVoiceMacroTableEvent != null )
                ModifiedVoiceMacroTableEvent( this, EventArgs.Empty );

            // Refresh the treeview.
            RefreshVoiceMacroTable();
        }

        private void btnModifyVM_Click( object sender, EventArgs e )
        {
            ModifyVoiceMacro();
        }

        /// <summary>
        /// Keeps the buttons in step with every selection change.
        /// </summary>
        private void treeView_AfterSelect( object sender, TreeViewEventArgs e )
        {
            ManageButtons();
        }

        /// <summary>
        /// Double-click opens the editor to modify when the selected macro has commands and to add
        /// when it has none; the reserved-position check is left to those methods, so positions 0
        /// to 2 do nothing.
        /// </summary>
        private void treeView_NodeMouseDoubleClick( object sender, TreeNodeMouseClickEventArgs e )
        {
            // Non considero i nodi master.
            if( typeof( VmTreeNode ).IsInstanceOfType( treeView.SelectedNode ) == false )
                return;

            if( ( (VmTreeNode)treeView.SelectedNode ).VoiceMacro.Count > 0 )
                ModifyVoiceMacro();

            else
                AddVoiceMacro();
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Raised after add or modify when the stored macro changed and after delete when RemoveAt
        /// reports a change; UpdateMessageName, DeleteVoiceMacroFromVoicePrompt and the
        /// VoiceMacroTable setter do not raise it.
        /// </summary>
        public event EventHandler ModifiedVoiceMacroTableEvent;
        #endregion
    }
}
