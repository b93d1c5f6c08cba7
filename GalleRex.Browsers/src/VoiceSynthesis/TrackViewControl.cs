using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using GalleRex.Localization;

namespace GalleRex.Browsers.VoiceSynthesis
{
    /// <summary>
    /// Control che permette la gestione delle tracce presenti in un progetto.
    /// </summary>
    public partial class TrackViewControl : UserControl, IStringManaged
    {
        #region CONSTANTS

        private const string IMAGE_EMPTY = "empty";
        private const string IMAGE_FULL_TRACK = "music";
        private const string IMAGE_FULL_PROJECT = "microphone";
        /// <summary>
        /// The default maximum, shown in the label until MaxTrackNumber is set.
        /// </summary>
        private const int MAX_TRACK_NUMBER = 64;

        #endregion

        #region EVENT HANDLER

        /// <summary>
        /// Delegato per la gestione degli eventi relativi alle tracce.
        /// </summary>
        public delegate void TrackEventHandler(Object sender, TrackEventArgs e);
        /// <summary>
        /// Evento scatenato alla selezione di una traccia.
        /// </summary>
        public event TrackEventHandler AfterSelect;
        /// <summary>
        /// Evento scatenato alla richiesta di cancellazione di una traccia.
        /// </summary>
        public event TrackEventHandler DeleteTrack;
        /// <summary>
        /// Evento scatenato alla richiesta di esportazione di una traccia.
        /// </summary>
        public event TrackEventHandler ExportTrack;
        /// <summary>
        /// Evento scatenato alla richiesta di apertura di un progetto.
        /// </summary>
        public event EventHandler OpenProject;
        /// <summary>
        /// Evento scatenato alla richiesta di aggiunta o registrazione di una traccia
        /// </summary>
        public event EventHandler AddTrack;
        /// <summary>
        /// Evento scatenato alla richiesta di salvataggio di un progetto.
        /// </summary>
        public event EventHandler SaveProject;
        /// <summary>
        /// Evento scatenato alla richiesta di salvataggio di un progetto con un nome differente.
        /// </summary>
        public event EventHandler SaveProjectAs;
        /// <summary>
        /// Evento scatenato alla richiesta di creazione di un nuovo progetto.
        /// </summary>
        public event EventHandler NewProject;
        /// <summary>
        /// Evento scatenato alla richiesta di ascolto di una traccia.
        /// </summary>
        public event EventHandler PlayRequest;

        #endregion

        #region PRIVATE FIELDS

        private String _emptyProjectText = string.Empty;
        private Int32 _maxTrackNumber = MAX_TRACK_NUMBER;
        private Int32 _trackCounter = 0;
        private Boolean _panelMenuVisibility = true;

        #endregion

        #region INIT

        /// <summary>
        /// Default constructor
        /// </summary>
        public TrackViewControl()
        {
            InitializeComponent();

            // The "no project" text is read once here. Clean restores it, and SetImageTree
            // compares Root.Text against it to pick the root icon.
            _emptyProjectText = StringManager.GetString("SYNT_NoProject");

            Root.Text = _emptyProjectText;

            // These keys must match the constants, because SetImageTree finds every icon through
            // IndexOfKey.
            ImageList myImageList = new ImageList();
            myImageList.Images.Add(IMAGE_EMPTY, Properties.Resources.empty);
            myImageList.Images.Add(IMAGE_FULL_TRACK, Properties.Resources.music);
            myImageList.Images.Add(IMAGE_FULL_PROJECT, Properties.Resources.microphone);
            treeView.ImageList = myImageList;
            // Owner drawing lets the selected node keep the highlight colour while the tree has no
            // focus. HideSelection false alone does not do this.
            treeView.DrawMode = TreeViewDrawMode.OwnerDrawText;
            treeView.HideSelection = false;
            treeView.DrawNode += new DrawTreeNodeEventHandler(treeView_DrawNode);

            SetImageTree();

            // Setting the counter also writes the first label text, including the default maximum.
            TrackCounter = 0;

            ZeroBased = false;

            StringManager.SetControlText(this);
        }

        #endregion

        #region TRACK VIEW CONTROL PROPERTIES

        /// <summary>
        /// Restituisce o imposta il numero massimo di nodi (tracce) da visualizzare.
        /// </summary>
        public Int32 MaxTrackNumber
        {
            get { return _maxTrackNumber; }

            set
            {
                _maxTrackNumber = value;
                // Running the setter again rebuilds the label with the new maximum, as in
                // "Recorded 3 / 32". The count itself is not changed and is not limited to the
                // maximum.
                this.TrackCounter = _trackCounter;   // A causa dell'eventuale restrizione
            }
        }

        /// <summary>
        /// Restituisce o imposta la visibilità del menu.
        /// </summary>
        public Boolean MenuVisibility
        {
            get { return _panelMenuVisibility; }

            set
            {
                // The early return is required. Each real change moves the tree and the label by
                // the panel height, so setting the same value twice would shift them twice.
                if (MenuVisibility == value)
                    return;

                _panelMenuVisibility = value;

                panelMenu.Visible = value;

                if (value)
                {
                    // With a 65-pixel panel, showing it shrinks the tree from 300 to 235 and moves
                    // its top just below the panel. Hiding it undoes both changes exactly.
                    treeView.Height = treeView.Height - panelMenu.Height;
                    treeView.Location = new Point(treeView.Location.X, panelMenu.Location.Y + panelMenu.Height);

                    labelTotal.Location = new Point(labelTotal.Location.X, labelTotal.Location.Y + panelMenu.Height);
                }
                else
                {
                    treeView.Height = treeView.Height + panelMenu.Height;
                    treeView.Location = new Point(treeView.Location.X, panelMenu.Location.Y);

                    labelTotal.Location = new Point(labelTotal.Location.X, labelTotal.Location.Y - panelMenu.Height);
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// Restituisce il gestore delle stringhe localizzate.
        /// </summary>
        public GalleRex.Localization.StringManager StringManager
        {
            get
            {
                return BSLocalization.getInstance().StringManager;
            }
        }

        #endregion

        #region TRACK VIEW CONTROL MEMBER FUNCTIONS

        /// <summary>
        /// Permette la creazione dei nodi figli del progetto (tracce).
        /// </summary>
        /// <param name="nodesNumber">Specifica il numero di tracce da istanziare</param>
        public void CreateTrackNodes(Int32 nodesNumber)
        {
            // The slots are removed before the count is checked. A count below 1 therefore throws
            // and leaves the project with no slots at all.
            Root.Nodes.Clear();

            if (nodesNumber < 1)
                throw new ArgumentException("Nodes number must be greater then 0");

            TrackTreeNode[] nodes = new TrackTreeNode[nodesNumber];

            // Names depend on ZeroBased at call time. For 3 slots, true gives Msg.0 to Msg.2 and
            // false gives Msg.1 to Msg.3. Changing ZeroBased later does not rename existing slots.
            for (Int32 i = 1; i <= nodesNumber; i++)
            {
                TrackTreeNode t = null;

                if (ZeroBased)
                    t = new TrackTreeNode("Msg." + ((Int32)(i - 1)));
                else
                    t = new TrackTreeNode("Msg." + i);

                nodes[i - 1] = t;
            }
            Root.Nodes.AddRange(nodes);
        }

        /// <summary>
        /// Restituisce o imposta il valore di ZeroBased
        /// </summary>
        public Boolean ZeroBased { get; set; }

        /// <summary>
        /// Rimuove tutti i nodi presenti
        /// </summary>
        public void Clean()
        {
            Root.Text = _emptyProjectText;
            foreach (TrackTreeNode msgNode in Root.Nodes)
            {
                msgNode.TrackName = String.Empty;
                msgNode.Editable = true;
            }
            SetImageTree();
            TrackCounter = 0;
        }

        /// <summary>
        /// Permette di associare il nome di una traccia ad un nodo (messaggio).
        /// </summary>
        /// <param name="msg">Rappresenta il nome del nodo sul quale
        /// effettuare l'operazione</param>
        /// <param name="trackName">Nome della traccia associata al nodo</param>
        /// <returns>Restituisce il testo del nodo</returns>
        public String SetTrackName(String msg, String trackName)
        {
            foreach (TrackTreeNode msgNode in Root.Nodes)
            {
                if (msgNode.Msg == msg)
                {
                    msgNode.TrackName = trackName;

                    // A non-empty name adds one to the count and an empty name subtracts one.
                    // Setting a name on a slot that is already filled adds one again.
                    if (trackName != String.Empty)
                        TrackCounter += 1;
                    else
                        TrackCounter -= 1;
                    SetImageTree();
                    return msgNode.Text;
                }
            }
            // When no slot has that Msg, the icons are still refreshed and an empty string is
            // returned.
            SetImageTree();

            return String.Empty;
        }

        /// <summary>
        /// Permette l'inizializzare l'intero progetto contenuto dal control.
        /// </summary>
        /// <param name="projectName">Nome del progetto</param>
        /// <param name="maxTrackNumber">Numero massimo di tracce da inserire</param>
        /// <param name="trackList">L'array contenente le tracce da inserire. Gli elementi
        /// di questo array possono valere null se non è presente alcuna traccia </param>
        /// <param name="editableList">L'array contenente le editabilità associate alle singole
        /// tracce. I valori di questo array devono corrispondere ai valori corrispondenti del
        /// parametro project.</param>
        public void SetProject(String projectName, Int32 maxTrackNumber, string[] trackList, bool[] editableList)
        {
            // maxTrackNumber sets how many slots exist. It does not change the MaxTrackNumber
            // property shown in the label.
            CreateTrackNodes(maxTrackNumber);
            TrackCounter = 0;

            Root.Text = projectName;
            Root.Expand();

            if (trackList != null)
            {
                Int32 trackCount = 0;
                // trackList and editableList are read by slot position. Each needs at least
                // maxTrackNumber entries, or indexing throws partway through filling.
                foreach (TrackTreeNode msgNode in Root.Nodes)
                {
                    msgNode.TrackName = trackList[trackCount];
                    msgNode.Editable = editableList[trackCount];
                    trackCount++;
                    if (msgNode.TrackName != string.Empty)
                        TrackCounter += 1;
                }
            }

            SetImageTree();
        }

        /// <summary>
        /// Permette l'inizializzare l'intero progetto contenuto dal control.
        /// I nodi verranno considerati tutti editabili.
        /// </summary>
        /// <param name="projectName">Nome del progetto</param>
        /// <param name="maxTrackNumber">Numero massimo di tracce da inserire</param>
        /// <param name="trackList">L'array contenente le tracce da inserire. Gli elementi
        /// di questo array possono valere null se non è presente alcuna traccia </param>
        public void SetProject(String projectName, Int32 maxTrackNumber, string[] trackList)
        {
            // All slots become editable. When trackList is null, editable stays null too, because
            // the four-argument overload then reads neither array.
            bool[] editable = null;
            if (trackList != null)
            {
                editable = new bool[trackList.Length];
                for (int i = 0; i < trackList.Length; i++)
                {
                    editable[i] = true;
                }

            }
            SetProject(projectName, maxTrackNumber, trackList, editable);
        }

        /// <summary>
        /// Restituisce la lista delle tracce.
        /// </summary>
        /// <returns>Ogni nodo del progetto. Laddove il nodo
        /// è vuoto viene restituita la stringa vuota</returns>
        public String[] GetTrackList()
        {
            // One entry per slot, in tree order. Empty slots give an empty string, so the array
            // can be passed back to SetProject.
            String[] trackList = new String[Root.Nodes.Count];

            Int32 i = 0;
            foreach (TrackTreeNode msgNode in Root.Nodes)
            {
                if (msgNode.TrackName != String.Empty)
                    trackList[i] = msgNode.TrackName;
                else
                    trackList[i] = String.Empty;
                i++;
            }

            return trackList;
        }

        /// <summary>
        /// Informa sullo stato di selezione di un nodo del control.
        /// </summary>
        /// <returns></returns>
        public Boolean IsTrackSelected()
        {
            if (treeView.SelectedNode == null)
                return false;

            // The project node is never treated as a track.
            if (treeView.SelectedNode == Root)
                return false;

            return true;
        }

        /// <summary>
        /// Informa se il nodo selezionato indica una traccia vuota.
        /// </summary>
        /// <returns></returns>
        public Boolean IsSelectedTrackEmpty()
        {
            // Having no selection, or having the root selected, counts as an empty track.
            if (!IsTrackSelected())
                return true;

            if (((TrackTreeNode)treeView.SelectedNode).TrackName == String.Empty)
                return true;

            return false;
        }

        /// <summary>
        /// Indica se la traccia selezionata è editabile.
        /// </summary>
        /// <returns>True se la traccia è editabile, false altrimenti.</returns>
        public Boolean IsSelectedTrackEditable()
        {
            if (!IsTrackSelected())
                return false;

            return ((TrackTreeNode)treeView.SelectedNode).Editable;
        }

        /// <summary>
        /// Permette di verificare l'appartenza di una traccia già nota ad un progetto.
        /// </summary>
        /// <param name="trackName">Nome della traccia</param>
        /// <returns>TRUE = la traccia è già presente
        /// FALSE = la traccia non è presente</returns>
        public Boolean IsTrackNameAlreadyPresent(String trackName)
        {
            // Directory and extension are dropped before comparing, so "rec\hello.wav" matches a
            // slot whose TrackName is "hello".
            String track = System.IO.Path.GetFileNameWithoutExtension(trackName);

            foreach (TrackTreeNode trackNode in Root.Nodes)
            {
                if (trackNode.TrackName == track)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Restituisce il nome della traccia relativa al nodo selezionato.
        /// </summary>
        /// <returns></returns>
        public String SelectedTrackName()
        {
            if (!IsTrackSelected())
                return String.Empty;

            return ((TrackTreeNode)treeView.SelectedNode).TrackName;
        }

        public String SelectedMsgName()
        {
            if (!IsTrackSelected())
                return String.Empty;

            return ((TrackTreeNode)treeView.SelectedNode).Msg;
        }

        /// <summary>
        /// Restituisce il valore di indice del nodo traccia selezionato.
        /// </summary>
        /// <returns>Se non è stata selezionata alcuna traccia viene restituito il valore -1</returns>
        public Int32 SelectedTrackIndex()
        {
            if (!IsTrackSelected())
                return -1;

            // This is the position among the root's children, starting at 0 whatever ZeroBased
            // says. With ZeroBased false, "Msg.1" has index 0.
            return treeView.SelectedNode.Index;
        }

        #endregion

        #region TRACK VIEW CONTROL PRIVATE FUNCTIONS

        /// <summary>
        /// Restituisce o imposta il numero di tracce del progetto al massimo
        /// </summary>
        private Int32 TrackCounter
        {
            get { return _trackCounter; }

            set
            {
                _trackCounter = value;
                // Clearing a slot always subtracts one, even if the slot was already empty. The
                // clamp keeps the shown count from going below zero.
                if (_trackCounter < 0) _trackCounter = 0;

                labelTotal.Text = StringManager.GetString("SYNT_Recorded") + " " + _trackCounter + " / " + MaxTrackNumber;
            }
        }

        /// <summary>
        /// Restituisce il nodo root del control.
        /// </summary>
        private TreeNode Root
        {
            get
            {
                // The root is the single node created by the designer. Every slot is a direct
                // child of it.
                return treeView.Nodes[0];
            }
        }

        /// <summary>
        /// Restituisce il testo del nodo root
        /// </summary>
        private String RootName
        {
            get
            {
                return Root.Name;
            }
        }

        /// <summary>
        /// Permette di gestire le icone presenti nel progetto.
        /// </summary>
        private void SetImageTree()
        {
            foreach (TrackTreeNode msgNode in Root.Nodes)
            {
                if (msgNode.TrackName != string.Empty)
                {
                    msgNode.ImageIndex = treeView.ImageList.Images.IndexOfKey(IMAGE_FULL_TRACK);
                    msgNode.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey(IMAGE_FULL_TRACK);
                }
                else {
                    msgNode.ImageIndex = treeView.ImageList.Images.IndexOfKey(IMAGE_EMPTY);
                    msgNode.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey(IMAGE_EMPTY);
                }
            }
            // The root shows the project icon only when it has a name that is neither empty nor
            // the "no project" text.
            if (Root.Text != String.Empty && Root.Text != _emptyProjectText)
            {
                Root.ImageIndex = treeView.ImageList.Images.IndexOfKey(IMAGE_FULL_PROJECT);
                Root.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey(IMAGE_FULL_PROJECT);
            }
            else {
                Root.ImageIndex = treeView.ImageList.Images.IndexOfKey(IMAGE_EMPTY);
                Root.SelectedImageIndex = treeView.ImageList.Images.IndexOfKey(IMAGE_EMPTY);
            }
        }

        #endregion

        #region TRACK VIEW CONTROL EVENT FUNCTIONS

        private void TrackTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Gestisce l'abilitazione dei pulsanti di Elimina/Aggiungi
            ManageEditableButton(e.Node);

            if (AfterSelect != null)
            {
                // The root is recognised by its Name, which stays "root" from the designer while
                // its Text changes to the project name. Every other node is cast to TrackTreeNode.
                if (e.Node.Name != RootName)

                    // I nodi messaggio vengono inviati nel caso di selezione
                    AfterSelect(sender, new TrackEventArgs(((TrackTreeNode)e.Node).Index, ((TrackTreeNode)e.Node).Msg, ((TrackTreeNode)e.Node).TrackName, e.Node.Text));
                else
                    // In tutti gli altri casi viene inviata la stringa vuota come nome della traccia
                    // e -1 come nodo selezionato
                    AfterSelect(sender, new TrackEventArgs(-1, string.Empty, string.Empty, e.Node.Text));
            }
        }

        private void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node == null)
                return;

            bool selected = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected;
            bool unfocused = !e.Node.TreeView.Focused;

            // Only a selected node in an unfocused tree is painted by hand, with the system
            // highlight colours. All other states keep the default drawing.
            if (selected && unfocused)
            {
                Font tagFont = e.Node.NodeFont ?? e.Node.TreeView.Font;

                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, tagFont, e.Bounds, SystemColors.HighlightText);
            }
            else
            {
                e.DrawDefault = true;
            }

        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clicking a node that is already selected raises no AfterSelect, so the buttons are
            // refreshed here instead. Nodes are matched by their Text.
            if (treeView.SelectedNode != null && treeView.SelectedNode.Text == e.Node.Text)
                ManageEditableButton(e.Node);
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // No node is passed with this event. Handlers read the current selection through the
            // Selected methods.
            if (treeView.SelectedNode != null && PlayRequest != null)
                PlayRequest(this, EventArgs.Empty);
        }

        /// <summary>
        /// Empty slot: only Add is enabled. Non-editable filled slot or root: nothing is enabled.
        /// Editable filled slot: Delete and Export are enabled.
        /// </summary>
        private void ManageEditableButton(TreeNode node)
        {
            if (node != Root) //Selezionata una traccia
            {
                // Se non è presente alcuna traccia il pulsante
                // di aggiunta traccia viene abilitato
                if (((TrackTreeNode)node).TrackName == String.Empty)
                {
                    buttonDelete.Enabled = false;
                    buttonExport.Enabled = false;
                    buttonAdd.Enabled = true;
                }
                // Se la traccia non è editabile i pulsanti di Elimina e
                // di registra vengono disabilitati
                else if (!((TrackTreeNode)node).Editable)
                {
                    buttonDelete.Enabled = false;
                    buttonExport.Enabled = false;
                    buttonAdd.Enabled = false;
                }
                // Se la traccia contiene dati il pulsante Aggiungi/registra viene disabilitato
                // ed il pulsante Elimina viene abilitato
                else
                {
                    buttonDelete.Enabled = true;
                    buttonExport.Enabled = true;
                    buttonAdd.Enabled = false;
                }
            }
            else //Selezionato il progetto => disabilita ambo i pulsanti
            {
                buttonDelete.Enabled = false;
                buttonExport.Enabled = false;
                buttonAdd.Enabled = false;
            }
        }

        #region DELETE TRACK EVENT FUNCTIONS

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            // The cast assumes a message node is selected. ManageEditableButton keeps Delete
            // disabled while the root is selected.
            TrackEventArgs args = new TrackEventArgs(((TrackTreeNode)treeView.SelectedNode).Index, ((TrackTreeNode)treeView.SelectedNode).Msg, ((TrackTreeNode)treeView.SelectedNode).TrackName, ((TrackTreeNode)treeView.SelectedNode).Text);

            if (DeleteTrack != null)
                DeleteTrack(sender, args);

            // A handler can veto the deletion by setting Cancel.
            if (args.Cancel)
                return;

            // The slot is not cleared here. SetImageTree only redraws from whatever TrackName the
            // handler left, and Add stays disabled until the node is selected again.
            buttonDelete.Enabled = false;
            buttonExport.Enabled = false;

            //Modifico l'immagine
            SetImageTree();
        }

        #endregion

        #region NEW TRACK EVENT FUNCTIONS

        private void buttonNew_Click(object sender, EventArgs e)
        {
            if (NewProject != null)
                NewProject(sender, e);
        }

        #endregion

        #region OPEN TRACK EVENT FUNCTION

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (OpenProject != null)
                OpenProject(sender, e);
        }

        #endregion

        #region ADD TRACK EVENT FUNCTIONS

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (AddTrack != null)
                AddTrack(sender, e);
        }

        #endregion

        #region SAVE TRACK EVENT FUNCTIONS

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (SaveProject != null)
                SaveProject(sender, e);
        }

        #endregion

        #region EXPORT TRACK EVENT FUNCTIONS

        private void exportButton_Click(object sender, EventArgs e)
        {
            // Export is enabled only for an editable filled slot, which makes this cast valid.
            TrackEventArgs args = new TrackEventArgs(((TrackTreeNode)treeView.SelectedNode).Index, ((TrackTreeNode)treeView.SelectedNode).Msg, ((TrackTreeNode)treeView.SelectedNode).TrackName, ((TrackTreeNode)treeView.SelectedNode).Text);
            if (ExportTrack != null)
                ExportTrack(sender, args);

        }

        #endregion

        #region SAVE AS TRACK EVENT FUNCTIONS

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            if (SaveProjectAs != null)
                SaveProjectAs(sender, e);
        }
        #endregion

        #endregion

    }
}
