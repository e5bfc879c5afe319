/*
 * Hosts the main window of the fault tree editor. Each open tree lives in its own tab page of
 * tabControlMain as a child control named "ftaPanelCanvas", and each toolbar handler finds the
 * selected tab's canvas by that name and works on its Fta object. Trees come in from file paths
 * passed to the constructor and loaded in the Load handler, from the open dialog, or from the
 * new-tree dialog, and they leave through the save, save-as and close paths, which share
 * SaveFtaToFile. The analysis buttons check the tree structure, run the calculation on a worker
 * thread while a modal ComputingTipForm is shown, then read the results stored on the top event
 * and show them in an FtaCutPathSetsForm. Three IsChanged flags, on the top event, the works info
 * and the options, together mark a tree as unsaved; saving clears them, and the close and exit
 * paths read them to decide whether to prompt or to block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace TalroTor
{
    public partial class FtaMainForm : Form
    {
        /// <summary>
        /// Counter for the default tab names of new trees. It is pre-incremented in
        /// toolStripNewButton_Click, so the first new tree is numbered 1, and it never goes down,
        /// even when the new-tree dialog is cancelled.
        /// </summary>
        private int untitledTreeNumber;
        /// <summary>
        /// File paths handed to the constructor; FtaMainForm_Load opens each one as a tree, so they
        /// must be set before the form loads.
        /// </summary>
        string[] strArrayFta;
        /// <summary>
        /// Only stores the paths; reading them waits for the Load event, by which time
        /// InitializeComponent has created tabControlMain for the new tabs.
        /// </summary>
        public FtaMainForm(string[] Args)
        {
            strArrayFta = Args;

            InitializeComponent();
        }

        /// <summary>
        /// Opens every path in strArrayFta in turn. A path that fails to read shows an error box
        /// and is skipped, and the remaining paths are still tried.
        /// </summary>
        private void FtaMainForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < strArrayFta.Length; i++)
            {
                FileStream aFileStream = null;
                Fta fta = null;
                try
                {
                    // The formatter's Binder is set to FtaSerializationBinder, so type resolution
                    // during Deserialize goes through it; toolStripOpenButton_Click sets up the
                    // formatter the same way.
                    aFileStream = new FileStream(strArrayFta[i], FileMode.Open, FileAccess.Read);
                    BinaryFormatter aBinaryFormatter = new BinaryFormatter();
                    aBinaryFormatter.Binder = new FtaSerializationBinder();
                    fta = (Fta)aBinaryFormatter.Deserialize(aFileStream);
                }
                catch
                {
                    // Any failure in opening or deserializing lands here, including a result that
                    // cannot be cast to Fta, and leaves fta null, which the check below uses to
                    // skip this path.
                    MessageBox.Show("打开文件出现错误", "事故树保存");
                }
                finally
                {
                    // The stream is closed whether or not deserialization succeeded; it is null
                    // only when the FileStream constructor itself threw.
                    if (aFileStream != null)
                        aFileStream.Close();
                }
                if (fta != null)
                {
                    // When the loaded tree has no list of unique basic events, the list is rebuilt
                    // by walking from the top event. The middle-event list below is handled the
                    // same way, so later analysis finds both lists filled.
                    if(fta.FtaTopEvent.AllUniqueBasicEvents == null)
                        fta.FtaTopEvent.CreateAllUniqueBasicEvents(fta.FtaTopEvent);

                    if (fta.FtaTopEvent.AllUniqueMiddleEvents == null)
                        fta.FtaTopEvent.CreateAllUniqueMiddleEvents(fta.FtaTopEvent);
                    
                    // A path counts as already open only when some tab's canvas holds the
                    // identical path string, compared as plain text; that tab is then selected
                    // instead of opening a second copy. Tabs without a canvas, such as the welcome
                    // page, fail the Find length test and are passed over.
                    bool isOpenedAlready = false;
                    foreach (TabPage tabPage in tabControlMain.TabPages)
                    {
                        if (tabPage.Controls.Find("ftaPanelCanvas",false).Length > 0
                             && ((FtaPanelCanvas)tabPage.Controls.Find("ftaPanelCanvas", false)[0]).FtaFileFullName == strArrayFta[i])
                        {
                            tabPage.Select();
                            tabControlMain.SelectedTab = tabPage;
                            isOpenedAlready = true;
                        }
                    }
                    if (isOpenedAlready == false)
                    {
                        // Builds the tab for a newly loaded tree; toolStripOpenButton_Click
                        // repeats the same steps, so a change here belongs there as well.
                        TabPage tabPage = new TabPage();
                        tabPage.AutoScroll = true;
                        FtaPanelCanvas ftaPanelCanvas = new FtaPanelCanvas();
                        // Every handler in this class finds the canvas through Controls.Find with
                        // this exact name, so the name must not change.
                        ftaPanelCanvas.Name = "ftaPanelCanvas";
                        ftaPanelCanvas.FtaFileFullName = strArrayFta[i];
                        // The title is derived from the canvas's file name, so FtaFileFullName has
                        // to be assigned before this line.
                        tabPage.Title = ftaPanelCanvas.GetFtaFileName();
                        // The canvas has a fixed size of 3000 by 3000 pixels, and the tab's
                        // AutoScroll lets the user scroll to the part that does not fit.
                        ftaPanelCanvas.Width = 3000;
                        ftaPanelCanvas.Height = 3000;
                        ftaPanelCanvas.Fta = fta;
                        tabPage.Controls.Add(ftaPanelCanvas);
                        tabControlMain.TabPages.Add(tabPage);
                        // The canvas's own methods handle its mouse and paint events, but the form
                        // wires them here, each time it builds a canvas.
                        ftaPanelCanvas.MouseDown += new MouseEventHandler(ftaPanelCanvas.ftaPanelCanvas_MouseDown);
                        ftaPanelCanvas.Paint += new PaintEventHandler(ftaPanelCanvas.ftaPanelCanvas_Paint);
                        ftaPanelCanvas.MouseUp += new MouseEventHandler(ftaPanelCanvas.ftaPanelCanvas_MouseUp);
                        ftaPanelCanvas.MouseMove += new MouseEventHandler(ftaPanelCanvas.ftaPanelCanvas_MouseMove);
                        // Creating the strip with the form's components container ties its
                        // lifetime to the form, whose Dispose disposes that container.
                        ftaPanelCanvas.FtaContextMenuStrip = new ContextMenuStrip(components);
                        // FtaContextMenuStrip is assigned before CreateContextMenu runs, in the
                        // same order at every place in this class that builds a canvas.
                        ftaPanelCanvas.CreateContextMenu();
                        tabPage.Select();
                        tabControlMain.SelectedTab = tabPage;
                    }
                }
            }
        }

        /// <summary>
        /// Creates an empty canvas in a detached tab and lets FtaTopEventForm build the top event,
        /// with the canvas passed through Tag. The tab is added only when that dialog returns OK;
        /// on cancel the tab and canvas are dropped.
        /// </summary>
        private void toolStripNewButton_Click(object sender, EventArgs e)
        {
            TabPage tabPage = new TabPage();
            // Example: with untitledTreeNumber at 0 the tab text becomes the prefix followed by 1
            // and the counter becomes 1. The next line reads the already incremented value, so
            // Text and Title match.
            tabPage.Text = "未命名" + ++untitledTreeNumber;
            tabPage.Title = "未命名" + untitledTreeNumber;
            FtaTopEventForm ftaEventForm = new FtaTopEventForm();
            ftaEventForm.Text = "新建顶上事件";
            ftaEventForm.FtaEventOperationType = FtaEventOperationType.CreateTopEvent;
            FtaPanelCanvas ftaPanelCanvas = new FtaPanelCanvas();
            ftaPanelCanvas.Name = "ftaPanelCanvas";
            tabPage.Controls.Add(ftaPanelCanvas);
            ftaPanelCanvas.Width = 3000;
            ftaPanelCanvas.Height = 3000;
            // Only new trees set a white background here; canvases built for loaded files keep
            // their default back color.
            ftaPanelCanvas.BackColor = Color.FromName("White");
            ftaPanelCanvas.MouseDown += new MouseEventHandler(ftaPanelCanvas.ftaPanelCanvas_MouseDown);
            ftaPanelCanvas.Paint += new PaintEventHandler(ftaPanelCanvas.ftaPanelCanvas_Paint);
            ftaPanelCanvas.MouseUp += new MouseEventHandler(ftaPanelCanvas.ftaPanelCanvas_MouseUp);
            ftaPanelCanvas.MouseMove += new MouseEventHandler(ftaPanelCanvas.ftaPanelCanvas_MouseMove);
            ftaPanelCanvas.FtaContextMenuStrip=new ContextMenuStrip(components);
            ftaPanelCanvas.CreateContextMenu();
        // The dialog receives the canvas through Tag before it is shown.
        ftaEventForm.Tag = ftaPanelCanvas;
            if (ftaEventForm.ShowDialog() == DialogResult.OK)
            {
                // The new tree comes from the dialog's Fta property. FtaFileFullName stays null,
                // so the first save of this tree goes through the save dialog.
                ftaPanelCanvas.Fta = ftaEventForm.Fta;

                tabPage.AutoScroll = true;
                tabControlMain.TabPages.Add(tabPage);
                tabControlMain.SelectedTab = tabPage;

            }

        }

        /// <summary>
        /// Writes the canvas's tree to its file and returns true only when the write succeeds. It
        /// returns false when the canvas has no tree, when no file name is chosen, or when writing
        /// throws; the save button ignores the result, but the close and exit paths depend on it.
        /// </summary>
        private bool SaveFtaToFile(FtaPanelCanvas ftaPanelCanvas)
        {
           
            Fta fta = ftaPanelCanvas.Fta;
            if (fta != null)
            {
                FileStream aFileStream = null;

                // A missing name, or a name whose file no longer exists on disk, sends the user to
                // the save dialog. A cancelled dialog leaves the earlier value in place, so a tree
                // whose file was deleted is still written back to its old path, while an untitled
                // tree is not written at all.
                if (ftaPanelCanvas.FtaFileFullName == null || System.IO.File.Exists(ftaPanelCanvas.FtaFileFullName) == false)
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Title = "保存事故树文件";
                    sfd.Filter = "事故树文件(*.ffta)|*.ffta";
                    sfd.ValidateNames = true;
                    sfd.CheckPathExists = true;
                    try
                    {
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            // The tab title is updated as soon as a name is chosen, before any
                            // write happens.
                            ftaPanelCanvas.FtaFileFullName = sfd.FileName;
                            ((TabPage)ftaPanelCanvas.Parent).Title = ftaPanelCanvas.GetFtaFileName();
                        }

                    }
                    catch
                    {
                        MessageBox.Show("保存出现错误", "事故树保存");
                    }
                    
                }
               
                if (ftaPanelCanvas.FtaFileFullName != null)
                {
                    try
                    {
                        // FileMode.Create replaces any existing file of that name and truncates it
                        // before the new contents are written.
                        aFileStream = new FileStream(ftaPanelCanvas.FtaFileFullName, FileMode.Create, FileAccess.Write);

                        BinaryFormatter aBinaryFormatter = new BinaryFormatter();

                        // The flags are cleared before serializing, so the stored tree loads back
                        // as unchanged. If Serialize throws, they stay cleared here, and callers
                        // such as FtaTabPage_ClosePressed set them back to true on a false return.
                        fta.FtaTopEvent.IsChanged = fta.FtaWorksInfo.IsChanged = fta.FtaOptions.IsChanged = false;
                        aBinaryFormatter.Serialize(aFileStream, fta);

                        //reset the tabpage title, in case that the file name has changed
                        ((TabPage)ftaPanelCanvas.Parent).Text = ftaPanelCanvas.GetFtaFileName();
                        // The stream is closed explicitly on success and again in the catch on
                        // failure, since no finally block covers it.
                        aFileStream.Close();
                        
                        return true;
                    }
                    catch
                    {
                        MessageBox.Show("保存出现错误", "事故树保存");
                        if (aFileStream != null)
                            aFileStream.Close();
                        return false;
                    }
                }
                

            }
            // Reached when the canvas holds no tree, or when no file name was ever chosen.
            return false;
        }
        /// <summary>
        /// Saves only the selected tab's tree and discards the result. The welcome tab has no
        /// canvas, so the Find test passes over it.
        /// </summary>
        private void toolStripSaveButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                    SaveFtaToFile(ftaPanelCanvas);
                }
            }
            
        }

        /// <summary>
        /// Lets the user pick a file and loads it as FtaMainForm_Load does, but any failure,
        /// including one during deserialization, goes to the outer catch and is reported in one
        /// message box.
        /// </summary>
        private void toolStripOpenButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "打开事故树文件";
            ofd.Filter = "事故树文件(*.ffta)|*.ffta";
            ofd.ValidateNames = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            try
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    FileStream aFileStream = null;
                    // The inner finally closes the stream even when Deserialize throws; the
                    // exception then carries on to the outer catch.
                    aFileStream = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                    BinaryFormatter aBinaryFormatter = new BinaryFormatter();
                    aBinaryFormatter.Binder = new FtaSerializationBinder();
                    Fta fta;
                    try
                    {
                        fta = (Fta)aBinaryFormatter.Deserialize(aFileStream);
                    }
                    finally
                    {
                        aFileStream.Close();
                    }
                    if (fta != null)
                    {
                        // Missing unique-event lists are rebuilt from the top event, the same way
                        // as in FtaMainForm_Load.
                        if (fta.FtaTopEvent.AllUniqueBasicEvents == null)
                            fta.FtaTopEvent.CreateAllUniqueBasicEvents(fta.FtaTopEvent);

                        if (fta.FtaTopEvent.AllUniqueMiddleEvents == null)
                            fta.FtaTopEvent.CreateAllUniqueMiddleEvents(fta.FtaTopEvent);

                        // The chosen path is compared as a plain string with each canvas's
                        // FtaFileFullName; a match selects that tab instead of opening a second
                        // copy.
                        bool isOpenedAlready = false;
                        foreach (TabPage tabPage in tabControlMain.TabPages)
                        {
                            if (tabPage.Controls.Find("ftaPanelCanvas", false).Length > 0
                                 && ((FtaPanelCanvas)tabPage.Controls.Find("ftaPanelCanvas", false)[0]).FtaFileFullName == ofd.FileName)
                            {
                                tabPage.Select();
                                tabControlMain.SelectedTab = tabPage;
                                isOpenedAlready = true;
                            }
                        }
                        if (isOpenedAlready == false)
                        {
                            TabPage tabPage = new TabPage();
                            tabPage.AutoScroll = true;
                            FtaPanelCanvas ftaPanelCanvas = new FtaPanelCanvas();
                            ftaPanelCanvas.Name = "ftaPanelCanvas";
                            ftaPanelCanvas.FtaFileFullName = ofd.FileName;
                            tabPage.Title = ftaPanelCanvas.GetFtaFileName();
                            ftaPanelCanvas.Width = 3000;
                            ftaPanelCanvas.Height = 3000;
                            ftaPanelCanvas.Fta = fta;
                            tabPage.Controls.Add(ftaPanelCanvas);
                            tabControlMain.TabPages.Add(tabPage);
                            ftaPanelCanvas.MouseDown += new MouseEventHandler(ftaPanelCanvas.ftaPanelCanvas_MouseDown);
                            ftaPanelCanvas.Paint += new PaintEventHandler(ftaPanelCanvas.ftaPanelCanvas_Paint);
                            ftaPanelCanvas.MouseUp += new MouseEventHandler(ftaPanelCanvas.ftaPanelCanvas_MouseUp);
                            ftaPanelCanvas.MouseMove += new MouseEventHandler(ftaPanelCanvas.ftaPanelCanvas_MouseMove);
                            ftaPanelCanvas.FtaContextMenuStrip = new ContextMenuStrip(components);
                            ftaPanelCanvas.CreateContextMenu();
                            tabPage.Select();
                            tabControlMain.SelectedTab = tabPage;
                        }
                    }
                }
            }
            catch 
            {
                MessageBox.Show("打开文件出现错误", "事故树保存");
            }
            
        }

        /// <summary>
        /// Always asks for a new file name, even when the tree already has one, and then writes the
        /// tree to that file.
        /// </summary>
        private void toolStripSaveAsButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                    Fta fta = ftaPanelCanvas.Fta;
                    if (fta != null)
                    {
                        FileStream aFileStream = null;

                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Title = "保存事故树文件";
                        sfd.Filter = "事故树文件(*.ffta)|*.ffta";
                        sfd.ValidateNames = true;
                        sfd.CheckPathExists = true;
                       
                        try
                        {
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                // The new name is stored on the canvas before the file is opened.
                                // If writing then fails, the canvas points at the new path while
                                // the tab title still shows the old name.
                                ftaPanelCanvas.FtaFileFullName = sfd.FileName;

                                aFileStream = new FileStream(ftaPanelCanvas.FtaFileFullName, FileMode.Create, FileAccess.Write);

                                BinaryFormatter aBinaryFormatter = new BinaryFormatter();

                                // As in SaveFtaToFile, the change flags are cleared before
                                // serializing, so the file stores them as false.
                                fta.FtaTopEvent.IsChanged = fta.FtaWorksInfo.IsChanged = fta.FtaOptions.IsChanged = false;
                                aBinaryFormatter.Serialize(aFileStream, fta);

                                //reset the tabpage title, in case that the file name has changed
                               
                                this.tabControlMain.SelectedTab.Title = ftaPanelCanvas.GetFtaFileName();

                            }

                        }
                        catch
                        {
                            MessageBox.Show("另存为...出现错误", "事故树保存");
                        }
                        finally
                        {
                            // The finally closes the stream on both success and failure; the
                            // stream is null when the dialog was cancelled or the FileStream
                            // constructor threw.
                            if (aFileStream != null)
                            {
                                aFileStream.Close();
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Saves the selected tree as an image through the static SaveFtaEventAsBmp, which takes
        /// the top event and the options. Nothing happens when either of them is null or when the
        /// tab holds no canvas.
        /// </summary>
        private void toolStripExportButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    Fta fta = ((FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0]).Fta;
                    if (fta != null && fta.FtaTopEvent!=null && fta.FtaOptions != null)
                    {
                        FtaEvent.SaveFtaEventAsBmp(fta.FtaTopEvent, fta.FtaOptions);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the print dialog for the selected tree; a canvas without a top event or options
        /// shows a message instead.
        /// </summary>
        private void toolStripPrintButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                    Fta fta =ftaPanelCanvas.Fta;
                    if (fta != null && fta.FtaTopEvent != null && fta.FtaOptions != null)
                    {
                        FtaPrintForm ftaPrintForm = new FtaPrintForm();
                        ftaPrintForm.Fta = ftaPanelCanvas.Fta;
                        ftaPrintForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }
                }
            }
           
        }

        /// <summary>
        /// Computes the minimal cut sets of the selected tree on a worker thread and shows them
        /// sorted. The structure check runs first, and the result list is read from the top event
        /// only after the tip dialog closes with a result other than Abort.
        /// </summary>
        private void toolStripMiniCutSetButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                    Fta fta = ftaPanelCanvas.Fta;
                    if (fta != null && fta.FtaTopEvent != null && fta.FtaOptions != null)
                    {
                        // CheckFtaStructure returns an empty string when the tree is complete.
                        // Otherwise the returned text is shown inside the message and no
                        // calculation runs.
                        string uncompleteNodeString = ftaPanelCanvas.Fta.FtaTopEvent.CheckFtaStructure(ftaPanelCanvas.Fta.FtaTopEvent);
                        if (uncompleteNodeString != "")
                        {
                            MessageBox.Show("事故树结构不完整，请检查节点：（" + uncompleteNodeString + "）", "提醒");
                            return;
                        }

                        FtaCutPathSetsForm ftaMinCutOrPathSetsForm = new FtaCutPathSetsForm();
                        ftaMinCutOrPathSetsForm.Text = "事故树的最小割集";
                        ftaMinCutOrPathSetsForm.WindowState = FormWindowState.Maximized;

                        // The worker fills the top event's cut set list; the canvas is passed as
                        // the thread argument and cast back in ThreadGetMiniCutSets.
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadGetMiniCutSets));
                        thread.Start(ftaPanelCanvas);
                        // The tip dialog gets the worker through Tag and is shown modally, which
                        // blocks input to the main form while the tree is being computed.
                        ComputingTipForm aComputingTipForm = new ComputingTipForm();
                        aComputingTipForm.Tag = thread;
                        DialogResult dr= aComputingTipForm.ShowDialog();
                        // An Abort result ends the worker and returns without showing any partial
                        // results.
                        if (dr == DialogResult.Abort)
                        {
                            thread.Abort();
                            return;
                        }

                        // The list is sorted in place with the default string comparer. The same
                        // list object is handed to the form, so the list kept on the top event
                        // stays sorted too.
                        ftaPanelCanvas.Fta.FtaTopEvent.LstStrCutSets.Sort();
                        ftaMinCutOrPathSetsForm.LstMinCutOrPathSets = ftaPanelCanvas.Fta.FtaTopEvent.LstStrCutSets;
                        ftaMinCutOrPathSetsForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }
                }
            }
        }
        /// <summary>
        /// Worker body for the cut set button. The results stay on the top event instead of being
        /// returned, because a ParameterizedThreadStart method has no return value.
        /// </summary>
        private void ThreadGetMiniCutSets(object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)ftaPanelCanvas).Fta.FtaTopEvent.GetReadableMiniCutSets();
        }
        /// <summary>
        /// Runs the cut set routine on the success tree that toolStripMiniPathSetButton_Click
        /// builds; the minimal cut sets of that dual tree are the minimal path sets of the original
        /// fault tree.
        /// </summary>
        private void ThreadGetMiniPathSets(object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)ftaPanelCanvas).Fta.FtaSuccessTopEvent.GetReadableMiniCutSets();
        }
        /// <summary>
        /// Stores the structure importance text on the top event, where toolStripSidButton_Click
        /// reads it after the tip dialog closes.
        /// </summary>
        private void ThreadGetStructureImportanceDegree(object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)ftaPanelCanvas).Fta.FtaTopEvent.StrStructureImportanceDegree = ((FtaPanelCanvas)ftaPanelCanvas).Fta.FtaTopEvent.CalculateStructureImportanceDegree();
            
        }
        /// <summary>
        /// Writes the calculated value into the top event's Probability property, which
        /// toolStripTepButton_Click reads afterwards.
        /// </summary>
        private void ThreadGetTopEventProbility(object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)ftaPanelCanvas).Fta.FtaTopEvent.Probability = ((FtaPanelCanvas)ftaPanelCanvas).Fta.FtaTopEvent.GetTopEventProbility();
        }
        /// <summary>
        /// Leaves its results on the top event; toolStripPidButton_Click turns them into display
        /// lines through GetBasicEventProbilityImportanceDegreeListString.
        /// </summary>
        private void ThreadCalculateProbilityImportanceDegree(object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)ftaPanelCanvas).Fta.FtaTopEvent.CalculateProbilityImportanceDegree();
        }
        /// <summary>
        /// Same pattern for critical importance, whose results are read back through
        /// GetBasicEventCriticalImportanceDegreeListString.
        /// </summary>
        private void ThreadCalculateCriticalImportanceDegree(object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)ftaPanelCanvas).Fta.FtaTopEvent.CalculateCriticalImportanceDegree();
        }



        /// <summary>
        /// Computes minimal path sets by building the success tree on the UI thread and then
        /// running the cut set routine on it in the worker. Unlike the cut set button, this one
        /// shows the resulting list unsorted.
        /// </summary>
        private void toolStripMiniPathSetButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                    if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                    {
                        string uncompleteNodeString = ftaPanelCanvas.Fta.FtaTopEvent.CheckFtaStructure(ftaPanelCanvas.Fta.FtaTopEvent);
                        if (uncompleteNodeString != "")
                        {
                            MessageBox.Show("事故树结构不完整，请检查节点：（" + uncompleteNodeString + "）", "提醒");
                            return;
                        }

                        // The success tree is rebuilt on every press and replaces the previous
                        // one, so the path sets always follow the current tree.
                        ftaPanelCanvas.Fta.FtaSuccessTopEvent = ftaPanelCanvas.Fta.FtaTopEvent.CreateSuccessTopEvent();

                        FtaCutPathSetsForm ftaMinCutOrPathSetsForm = new FtaCutPathSetsForm();
                        ftaMinCutOrPathSetsForm.Text = "事故树的最小径集";
                        ftaMinCutOrPathSetsForm.WindowState = FormWindowState.Maximized;

                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadGetMiniPathSets));
                        thread.Start(ftaPanelCanvas);
                        ComputingTipForm aComputingTipForm = new ComputingTipForm();
                        aComputingTipForm.Tag = thread;
                        DialogResult dr = aComputingTipForm.ShowDialog();
                        if (dr == DialogResult.Abort)
                        {
                            thread.Abort();
                            return;
                        }
                        
                        
                        // The path sets are read from the success tree's cut set list, which is
                        // the list the worker filled.
                        ftaMinCutOrPathSetsForm.LstMinCutOrPathSets = ftaPanelCanvas.Fta.FtaSuccessTopEvent.LstStrCutSets;
                        ftaMinCutOrPathSetsForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }
                }
            }
        }

        /// <summary>
        /// Computes the top event probability on a worker thread and shows it as a single line,
        /// then marks the tree changed and repaints the canvas.
        /// </summary>
        private void toolStripTepButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                    if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                    {
                        string uncompleteNodeString = ftaPanelCanvas.Fta.FtaTopEvent.CheckFtaStructure(ftaPanelCanvas.Fta.FtaTopEvent);
                        if (uncompleteNodeString != "")
                        {
                            MessageBox.Show("事故树结构不完整，请检查节点：（" + uncompleteNodeString + "）", "提醒");
                            return;
                        }

                        // The result form takes a list of lines, so the single probability is
                        // wrapped in a one-element list.
                        List<string> lstStrings=new List<string>();
                        FtaCutPathSetsForm ftaMinCutOrPathSetsForm = new FtaCutPathSetsForm();
                        ftaMinCutOrPathSetsForm.Text = "顶上事件的概率";
                        ftaMinCutOrPathSetsForm.WindowState = FormWindowState.Maximized;
                        
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadGetTopEventProbility));
                        thread.Start(ftaPanelCanvas);
                        ComputingTipForm aComputingTipForm = new ComputingTipForm();
                        aComputingTipForm.Tag = thread;
                        DialogResult dr = aComputingTipForm.ShowDialog();
                        if (dr == DialogResult.Abort)
                        {
                            thread.Abort();
                            return;
                        }
                       
                        // Marking the top event changed makes the close and exit paths ask whether
                        // to save the new probability.
                        ftaPanelCanvas.Fta.FtaTopEvent.IsChanged = true;
                        lstStrings.Add(ftaPanelCanvas.Fta.FtaTopEvent.Probability.ToString());
                        ftaMinCutOrPathSetsForm.LstMinCutOrPathSets = lstStrings;
                        ftaMinCutOrPathSetsForm.ShowDialog();
                        // Refresh repaints the canvas once the result dialog has closed.
                        ftaPanelCanvas.Refresh();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }

                }
            }
        }

        /// <summary>
        /// Computes the probability importance of each basic event on a worker thread, asks the top
        /// event for a list of display lines, shows them, and repaints the canvas afterwards.
        /// </summary>
        private void toolStripPidButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];

                    if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                    {
                        
                        string uncompleteNodeString = ftaPanelCanvas.Fta.FtaTopEvent.CheckFtaStructure(ftaPanelCanvas.Fta.FtaTopEvent);
                        if (uncompleteNodeString != "")
                        {
                            MessageBox.Show("事故树结构不完整，请检查节点：（" + uncompleteNodeString + "）", "提醒");
                            return;
                        }

                        FtaCutPathSetsForm ftaMinCutOrPathSetsForm = new FtaCutPathSetsForm();
                        ftaMinCutOrPathSetsForm.Text = "基本事件的概率重要度";
                        ftaMinCutOrPathSetsForm.WindowState = FormWindowState.Maximized;

                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadCalculateProbilityImportanceDegree));
                        thread.Start(ftaPanelCanvas);
                        ComputingTipForm aComputingTipForm = new ComputingTipForm();
                        aComputingTipForm.Tag = thread;
                        DialogResult dr = aComputingTipForm.ShowDialog();
                        if (dr == DialogResult.Abort)
                        {
                            thread.Abort();
                            return;
                        }

                        // The lines are built on the UI thread after the worker has finished, from
                        // the values it left on the top event.
                        List<string> lstOut = ftaPanelCanvas.Fta.FtaTopEvent.GetBasicEventProbilityImportanceDegreeListString();
                        ftaMinCutOrPathSetsForm.LstMinCutOrPathSets = lstOut;
                        ftaMinCutOrPathSetsForm.ShowDialog();
                        ftaPanelCanvas.Refresh();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }

                }
            }
        }

        /// <summary>
        /// Same flow as the probability importance button, but for critical importance.
        /// </summary>
        private void toolStripCidButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];

                    if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                    {
                       
                        string uncompleteNodeString = ftaPanelCanvas.Fta.FtaTopEvent.CheckFtaStructure(ftaPanelCanvas.Fta.FtaTopEvent);
                        if (uncompleteNodeString != "")
                        {
                            MessageBox.Show("事故树结构不完整，请检查节点：（" + uncompleteNodeString + "）", "提醒");
                            return;
                        }

                        FtaCutPathSetsForm ftaMinCutOrPathSetsForm = new FtaCutPathSetsForm();
                        ftaMinCutOrPathSetsForm.Text = "基本事件的临界重要度";
                        ftaMinCutOrPathSetsForm.WindowState = FormWindowState.Maximized;

                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadCalculateCriticalImportanceDegree));
                        thread.Start(ftaPanelCanvas);
                        ComputingTipForm aComputingTipForm = new ComputingTipForm();
                        aComputingTipForm.Tag = thread;
                        DialogResult dr = aComputingTipForm.ShowDialog();
                        if (dr == DialogResult.Abort)
                        {
                            thread.Abort();
                            return;
                        }

                        List<string> lstOut = ftaPanelCanvas.Fta.FtaTopEvent.GetBasicEventCriticalImportanceDegreeListString();
                        ftaMinCutOrPathSetsForm.LstMinCutOrPathSets = lstOut;
                        ftaMinCutOrPathSetsForm.ShowDialog();
                        ftaPanelCanvas.Refresh();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }

                }
            }
        }

        /// <summary>
        /// Computes structure importance on a worker thread. The result is one string, shown as a
        /// one-line list.
        /// </summary>
        private void toolStripSidButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                    if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                    {
                        string uncompleteNodeString = ftaPanelCanvas.Fta.FtaTopEvent.CheckFtaStructure(ftaPanelCanvas.Fta.FtaTopEvent);
                        if (uncompleteNodeString != "")
                        {
                            MessageBox.Show("事故树结构不完整，请检查节点：（" + uncompleteNodeString + "）", "提醒");
                            return;
                        }

                        List<string> lstStrings = new List<string>();
                        FtaCutPathSetsForm ftaMinCutOrPathSetsForm = new FtaCutPathSetsForm();
                        ftaMinCutOrPathSetsForm.Text = "基本事件的结构重要度";
                        ftaMinCutOrPathSetsForm.WindowState = FormWindowState.Maximized;

                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadGetStructureImportanceDegree));
                        thread.Start(ftaPanelCanvas);
                        ComputingTipForm aComputingTipForm = new ComputingTipForm();
                        aComputingTipForm.Tag = thread;
                        DialogResult dr = aComputingTipForm.ShowDialog();
                        if (dr == DialogResult.Abort)
                        {
                            thread.Abort();
                            return;
                        }

                        
                        // StrStructureImportanceDegree holds the whole result text, as
                        // ThreadGetStructureImportanceDegree assigned it.
                        lstStrings.Add(ftaPanelCanvas.Fta.FtaTopEvent.StrStructureImportanceDegree);
                        ftaMinCutOrPathSetsForm.LstMinCutOrPathSets = lstStrings;
                        ftaMinCutOrPathSetsForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }

                }
            }
        }

        /// <summary>
        /// Opens the options dialog near the right edge of the main form and hands it both the
        /// canvas, through Tag, and the tree.
        /// </summary>
        private void toolStripOptionsButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                    if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                    {
                        FtaOptionsForm ftaOptionsForm = new FtaOptionsForm();
                        // Left comes from the form's width, not its screen position: with Width
                        // 1280 the dialog's Left is 1090. Top is 55 pixels below the main form's
                        // own Top.
                        ftaOptionsForm.Left = Width - 190;
                        ftaOptionsForm.Top = Top+55;
                        ftaOptionsForm.Text = "选项设置";
                        ftaOptionsForm.Tag = ftaPanelCanvas;
                        ftaOptionsForm.Fta = ftaPanelCanvas.Fta;
                        ftaOptionsForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }

                }
            }
        }

        /// <summary>
        /// Recomputes node positions starting from the top event and repaints, so the new layout
        /// shows at once.
        /// </summary>
        private void toolStripAutoArrangeButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];

                    if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                    {
                        ftaPanelCanvas.Fta.FtaTopEvent.AutoArrange(ftaPanelCanvas.Fta.FtaTopEvent);
                        ftaPanelCanvas.Refresh();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }

                }
            }
        }

        /// <summary>
        /// Opens the RTF export dialog with the selected tree; a canvas without a top event or
        /// options shows a message instead.
        /// </summary>
        private void ToolStripSaveToWordButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];

                    if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                    {
                        FtaSaveAsRtfForm ftaSaveAsRtfForm = new FtaSaveAsRtfForm();
                        ftaSaveAsRtfForm.Fta = ftaPanelCanvas.Fta;
                        ftaSaveAsRtfForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "事故树打印");
                    }

                }
            }
        }

        /// <summary>
        /// Opens the basic event probability list for the selected tree. As with the options
        /// dialog, the canvas goes through Tag and the position comes from the main form: Width
        /// 1280 gives Left 720.
        /// </summary>
        private void toolStripBasicEventProbabilityButton_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab != null)
            {
                if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                {
                    FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];
                    if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                    {
                        FtaBasicEventListForm ftaBasicEventListForm = new FtaBasicEventListForm();
                        ftaBasicEventListForm.Left = Width - 560;
                        ftaBasicEventListForm.Top = Top + 80;
                        ftaBasicEventListForm.Tag = ftaPanelCanvas;
                        ftaBasicEventListForm.Fta = ftaPanelCanvas.Fta;
                        ftaBasicEventListForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择或打开事故树文件", "基本事件概率");

                    }

                }

            }

        }

        /// <summary>
        /// Shows the help form modally; this works with no tree open.
        /// </summary>
        private void toolStripHelpButton_Click(object sender, EventArgs e)
        {
          
            FtaHelpForm ftaHelpForm=new FtaHelpForm();
            ftaHelpForm.ShowDialog();
           
        }

        /// <summary>
        /// Clicking the status text starts a process for the project's web address through
        /// FtaTools.StartProcess.
        /// </summary>
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            FtaTools.StartProcess(new System.Diagnostics.Process { StartInfo = { FileName = "http://www.fault-tree-tool.example" } });
        }

        /// <summary>
        /// Handles the tab strip's close button, which acts on the selected tab. The welcome page
        /// is recognised by its Name and never closed this way.
        /// </summary>
        private void tabControlMain_ClosePressed(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab.Name != "tabPageWelcome")
            {
                FtaTabPage_ClosePressed(this.tabControlMain.SelectedTab);
            }

        }

        /// <summary>
        /// Closes one tree tab and asks whether to save when any of the three change flags is set.
        /// Yes closes the tab only if the save succeeded, No closes it without saving, and Cancel
        /// keeps it open.
        /// </summary>
        private void FtaTabPage_ClosePressed(TabPage tabPage)
        {
            // Assumes the tab holds a canvas; the caller has already filtered out the welcome
            // page.
            FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)tabPage.Controls.Find("ftaPanelCanvas", false)[0];
            if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
            {
                if (ftaPanelCanvas.Fta.FtaTopEvent.IsChanged || ftaPanelCanvas.Fta.FtaWorksInfo.IsChanged ||
                    ftaPanelCanvas.Fta.FtaOptions.IsChanged)
                {
                    DialogResult result = MessageBox.Show("[" + tabPage.Title + "]未保存，要保存吗？", "关闭文件",
                        MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Yes)
                    {
                        // The flags are cleared before the save and set back to true if
                        // SaveFtaToFile returns false, so a failed or cancelled save leaves the
                        // tree marked unsaved and its tab open.
                        ftaPanelCanvas.Fta.FtaTopEvent.IsChanged = false;
                        ftaPanelCanvas.Fta.FtaWorksInfo.IsChanged = false;
                        ftaPanelCanvas.Fta.FtaOptions.IsChanged = false;
                        if (SaveFtaToFile(ftaPanelCanvas))
                        {
                            tabControlMain.TabPages.Remove(tabPage);
                        }
                        else
                        {
                            ftaPanelCanvas.Fta.FtaTopEvent.IsChanged = true;
                            ftaPanelCanvas.Fta.FtaWorksInfo.IsChanged = true;
                            ftaPanelCanvas.Fta.FtaOptions.IsChanged = true;
                        }
                    }
                    if (result == DialogResult.No)
                    {
                        tabControlMain.TabPages.Remove(tabPage);
                    }
                }
                else
                {
                    // An unchanged tree closes without a prompt.
                    tabControlMain.TabPages.Remove(tabPage);
                }
            }
            else
            {
                MessageBox.Show("请先选择或打开事故树文件", "关闭文件");
            }
        }

        /// <summary>
        /// Asks whether to save one tree during exit, without closing its tab. The flags remain set
        /// only when the user cancels or the save fails, and FtaMainForm_FormClosing checks exactly
        /// that afterwards.
        /// </summary>
        private void FtaTabPage_Save(TabPage tabPage)
        {
            FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas) tabPage.Controls.Find("ftaPanelCanvas", false)[0];
            if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
            {
                if (ftaPanelCanvas.Fta.FtaTopEvent.IsChanged || ftaPanelCanvas.Fta.FtaWorksInfo.IsChanged ||
                    ftaPanelCanvas.Fta.FtaOptions.IsChanged)
                {
                    DialogResult result = MessageBox.Show("[" + tabPage.Title + "]未保存，要保存吗？", "关闭文件",
                        MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Yes)
                    {
                        ftaPanelCanvas.Fta.FtaTopEvent.IsChanged = false;
                        ftaPanelCanvas.Fta.FtaWorksInfo.IsChanged = false;
                        ftaPanelCanvas.Fta.FtaOptions.IsChanged = false;
                        if (!SaveFtaToFile(ftaPanelCanvas))
                        {
                            ftaPanelCanvas.Fta.FtaTopEvent.IsChanged = true;
                            ftaPanelCanvas.Fta.FtaWorksInfo.IsChanged = true;
                            ftaPanelCanvas.Fta.FtaOptions.IsChanged = true;
                        }
                    }
                    // Choosing No clears the flags, so the exit check lets this tree go unsaved.
                    if (result == DialogResult.No)
                    {
                        ftaPanelCanvas.Fta.FtaTopEvent.IsChanged = false;
                        ftaPanelCanvas.Fta.FtaWorksInfo.IsChanged = false;
                        ftaPanelCanvas.Fta.FtaOptions.IsChanged = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("请先选择或打开事故树文件", "关闭文件");
            }
        }
        /// <summary>
        /// process the direction key not to move the selected tab
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // All four arrow keys return true, so they are consumed even when no tree is open;
            // every other key goes to the base handling.
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    if (this.tabControlMain.SelectedTab != null)
                    {
                        if (this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false).Length > 0)
                        {
                            FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)this.tabControlMain.SelectedTab.Controls.Find("ftaPanelCanvas", false)[0];

                            if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                            {
                                // The key is passed on to the selected canvas's own handler.
                                ftaPanelCanvas.ftaPanelCanvas_ProcessCmdKey(keyData);
                            }
                            else
                            {
                                MessageBox.Show("请先选择或打开事故树文件", "基本事件概率");

                            }

                        }

                    }
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs in two passes. The first asks about each unsaved tree; the second cancels the exit
        /// when any tree is still marked changed, which happens after a Cancel answer or a failed
        /// save. Every tree is asked about before the exit is blocked.
        /// </summary>
        private void FtaMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
                //保存了打开的文件
            foreach (TabPage tabPage in tabControlMain.TabPages)
            {
                // The welcome page is skipped by name, and pages without a canvas are skipped by
                // the Find test.
                if (tabPage.Name != "tabPageWelcome")
                {
                    if (tabPage.Controls.Find("ftaPanelCanvas", false).Length > 0)
                    {
                        FtaTabPage_Save(tabPage);
                    }
                }
            }
            //退出的时候检查打开的文件，如果没有某些保存没有关闭，则阻止退出程序。
            foreach (TabPage tabPage in tabControlMain.TabPages)
            {
                if (tabPage.Name != "tabPageWelcome")
                {
                    if (tabPage.Controls.Find("ftaPanelCanvas", false).Length>0)
                    {
                        FtaPanelCanvas ftaPanelCanvas = (FtaPanelCanvas)tabPage.Controls.Find("ftaPanelCanvas", false)[0];
                        if (ftaPanelCanvas.Fta.FtaTopEvent != null && ftaPanelCanvas.Fta.FtaOptions != null)
                        {
                            if (ftaPanelCanvas.Fta.FtaTopEvent.IsChanged || ftaPanelCanvas.Fta.FtaWorksInfo.IsChanged ||
                                ftaPanelCanvas.Fta.FtaOptions.IsChanged)
                            {
                                // Setting Cancel keeps the application open with every tab in
                                // place. Later tabs are still checked, but the outcome stays the
                                // same.
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
