/*
 * Builds the right-click context menus for the dish tree (tvRecipeCalculation) and the buffet tree
 * (tvBuffetCalculation), and holds the add, delete, rename, copy and paste handlers those menus
 * call. Each menu is built again on every right-click, from the exact type of the clicked node's
 * Tag, and it opens only when that node was already selected. Copy handlers fill the form-level
 * lists RecipeClipboard and BuffetCalculationClipboard with copies. Paste handlers take new copies
 * from those lists, save them through the backend classes and add tree nodes for them. Add, paste
 * and delete steps keep the form's current RecipeCalculation and BuffetCalculation properties in
 * step with what was saved or removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Infralution.Licensing;
using KF.Model;

namespace KF
{
    /// <summary>
    /// Hauptfenster
    /// </summary>
    public partial class MainForm : Form
    {
        #region methodes

        /// <summary>
        /// Right-click handler for the dish tree. It fills a 9-entry menu whose layout never
        /// changes: entries 0 to 4 act on dishes, entry 5 is a separator and entries 6 to 8 act on
        /// categories. Only Enabled and the Click handler differ per case. No menu opens when the
        /// click hits an unselected node, when the Tag is of another type, or when the click hits
        /// empty space in a tree that already has nodes.
        /// </summary>
        void TvRecipeCalculationMouseDown(object sender, MouseEventArgs e)
        {
            // Liefert die Node an der übergebenen Position in diesem TreeView
            TreeNode clickedNode = null;

            // Other buttons do nothing here, so left-clicks keep the TreeView's normal selection
            // behaviour.
            if (e.Button == MouseButtons.Right)
            {
                ToolStripItem[] contextMenuItems = null;

                // e.X and e.Y are client coordinates of the TreeView, which GetNodeAt expects. The
                // result is null when no node lies under the pointer.
                clickedNode = tvRecipeCalculation.GetNodeAt(new Point(e.X, e.Y));

                if (clickedNode != null)
                {
                    // A menu is offered only for the node that is already selected. That way the
                    // handlers, which read SelectedNode or the form's current objects, act on the
                    // node the user clicked.
                    if (clickedNode == tvRecipeCalculation.SelectedNode)
                    {
                        // GetType() == typeof(...) is an exact match. A Tag of a derived type
                        // matches neither branch, and no menu is shown for it.
                        if (clickedNode.Tag != null && clickedNode.Tag.GetType() == typeof(RecipeCalculation))
                        {
                            // Dish node: delete, rename and copy are enabled. Adding or pasting a
                            // dish and all category actions are disabled, because those need a
                            // Category node.
                            contextMenuItems = new ToolStripItem[9];
                            contextMenuItems[0] = new ToolStripMenuItem();
                            contextMenuItems[0].Text = "Speise hinzufügen";
                            contextMenuItems[0].Enabled = false;
                            contextMenuItems[1] = new ToolStripMenuItem();
                            contextMenuItems[1].Text = "Speise löschen";
                            contextMenuItems[1].Enabled = true;
                            // Handlers are attached only to enabled entries. Disabled entries get
                            // no Click handler at all.
                            contextMenuItems[1].Click += mnuDeleteRecipeCalculation_Click;
                            contextMenuItems[2] = new ToolStripMenuItem();
                            contextMenuItems[2].Text = "Speise umbenennen";
                            contextMenuItems[2].Enabled = true;
                            contextMenuItems[2].Click += mnuRenameRecipeCalculation_Click;
                            contextMenuItems[3] = new ToolStripMenuItem();
                            contextMenuItems[3].Text = "Speise kopieren";
                            contextMenuItems[3].Enabled = true;
                            // Copy shares mnuCopyRecipe_Click with the buffet tree. That handler
                            // reads the active tab page to decide which object to copy.
                            contextMenuItems[3].Click += mnuCopyRecipe_Click;
                            contextMenuItems[4] = new ToolStripMenuItem();
                            contextMenuItems[4].Text = "Speise einfügen";
                            contextMenuItems[4].Enabled = false;
                            contextMenuItems[5] = new ToolStripSeparator();
                            contextMenuItems[6] = new ToolStripMenuItem();
                            contextMenuItems[6].Text = "Hauptgruppe hinzufügen";
                            contextMenuItems[6].Enabled = false;
                            contextMenuItems[7] = new ToolStripMenuItem();
                            contextMenuItems[7].Text = "Hauptgruppe löschen";
                            contextMenuItems[7].Enabled = false;
                            contextMenuItems[8] = new ToolStripMenuItem();
                            contextMenuItems[8].Text = "Hauptgruppe umbenennen";
                            contextMenuItems[8].Enabled = false;
                        }
                        else if (clickedNode.Tag != null && clickedNode.Tag.GetType() == typeof(Category))
                        {
                            // Category node: add dish, the category actions and, if the clipboard
                            // holds something, paste are enabled. Delete, rename and copy stay
                            // disabled because they act on a dish.
                            contextMenuItems = new ToolStripItem[9];
                            contextMenuItems[0] = new ToolStripMenuItem();
                            contextMenuItems[0].Text = "Speise hinzufügen";
                            contextMenuItems[0].Enabled = true;
                            contextMenuItems[0].Click += mnuAddRecipeCalculation_Click;
                            contextMenuItems[1] = new ToolStripMenuItem();
                            contextMenuItems[1].Text = "Speise löschen";
                            contextMenuItems[1].Enabled = false;
                            contextMenuItems[2] = new ToolStripMenuItem();
                            contextMenuItems[2].Text = "Speise umbenennen";
                            contextMenuItems[2].Enabled = false;
                            contextMenuItems[3] = new ToolStripMenuItem();
                            contextMenuItems[3].Text = "Speise kopieren";
                            contextMenuItems[3].Enabled = false;
                            contextMenuItems[4] = new ToolStripMenuItem();
                            contextMenuItems[4].Text = "Speise einfügen";
                            // Paste is enabled only when RecipeClipboard exists and holds at least
                            // one item. Example: after "Speise kopieren" on a dish, Count is 1 and
                            // the entry gets mnuPasteRecipe_Click; on an empty clipboard it stays
                            // disabled with no handler.
                            if (RecipeClipboard != null && RecipeClipboard.Count > 0)
                            {
                                contextMenuItems[4].Enabled = true;
                                contextMenuItems[4].Click += mnuPasteRecipe_Click;
                            }
                            else
                            {
                                contextMenuItems[4].Enabled = false;
                            }
                            contextMenuItems[5] = new ToolStripSeparator();
                            contextMenuItems[6] = new ToolStripMenuItem();
                            contextMenuItems[6].Text = "Hauptgruppe hinzufügen";
                            contextMenuItems[6].Enabled = true;
                            contextMenuItems[6].Click += mnuAddRecipeCategory_Click;
                            contextMenuItems[7] = new ToolStripMenuItem();
                            contextMenuItems[7].Text = "Hauptgruppe löschen";
                            contextMenuItems[7].Enabled = true;
                            contextMenuItems[7].Click += mnuDeleteRecipeCategory_Click;
                            contextMenuItems[8] = new ToolStripMenuItem();
                            contextMenuItems[8].Text = "Hauptgruppe umbenennen";
                            contextMenuItems[8].Enabled = true;
                            contextMenuItems[8].Click += mnuRenameRecipeCategory_Click;
                        }

                    }
                    else
                    {
                        // The first right-click on an unselected node only selects it.
                        // contextMenuItems stays null, so no menu opens, and a second right-click
                        // on the now-selected node shows the menu.
                        tvRecipeCalculation.SelectedNode = clickedNode;
                    }
                }
                else
                {
                    // Empty space opens a menu only when the tree has no nodes at all. In that
                    // case the only enabled entry creates the first category. With nodes present,
                    // a click on empty space shows nothing.
                    if (tvRecipeCalculation.Nodes.Count == 0)
                    {
                        contextMenuItems = new ToolStripItem[9];
                        contextMenuItems[0] = new ToolStripMenuItem();
                        contextMenuItems[0].Text = "Speise hinzufügen";
                        contextMenuItems[0].Enabled = false;
                        contextMenuItems[1] = new ToolStripMenuItem();
                        contextMenuItems[1].Text = "Speise löschen";
                        contextMenuItems[1].Enabled = false;
                        contextMenuItems[2] = new ToolStripMenuItem();
                        contextMenuItems[2].Text = "Speise umbenennen";
                        contextMenuItems[2].Enabled = false;
                        contextMenuItems[3] = new ToolStripMenuItem();
                        contextMenuItems[3].Text = "Speise kopieren";
                        contextMenuItems[3].Enabled = false;
                        contextMenuItems[4] = new ToolStripMenuItem();
                        contextMenuItems[4].Text = "Speise einfügen";
                        contextMenuItems[4].Enabled = false;
                        contextMenuItems[5] = new ToolStripSeparator();
                        contextMenuItems[6] = new ToolStripMenuItem();
                        contextMenuItems[6].Text = "Hauptgruppe hinzufügen";
                        contextMenuItems[6].Enabled = true;
                        contextMenuItems[6].Click += mnuAddRecipeCategory_Click;
                        contextMenuItems[7] = new ToolStripMenuItem();
                        contextMenuItems[7].Text = "Hauptgruppe löschen";
                        contextMenuItems[7].Enabled = false;
                        contextMenuItems[8] = new ToolStripMenuItem();
                        contextMenuItems[8].Text = "Hauptgruppe umbenennen";
                        contextMenuItems[8].Enabled = false;
                    }
                }

                // The old entries are removed on every right-click, even when no new menu is
                // shown. This keeps the next menu from stacking onto the previous one.
                cmsTreeViewRecipeCalculation.Items.Clear();

                if (contextMenuItems != null)
                {
                    cmsTreeViewRecipeCalculation.Items.AddRange(contextMenuItems);
                    // sender is cast to TreeView, so this handler must be attached to a TreeView.
                    // The menu opens at the click point relative to that control.
                    cmsTreeViewRecipeCalculation.Show((TreeView)sender, new Point(e.X, e.Y));
                }

            }
        }

        /// <summary>
        /// Right-click handler for the buffet tree, built the same way as the dish-tree handler but
        /// with 15 entries. Entries 0 to 4 act on buffets, 5 is a separator, 6 to 10 act on dishes
        /// inside a buffet, 11 is a separator and 12 to 14 act on categories. The three node kinds
        /// are Category, BuffetCalculation and Recipe.
        /// </summary>
        void TvBuffetCalculationMouseDown(object sender, MouseEventArgs e)
        {
            // Liefert die Node an der übergebenen Position in diesem TreeView
            TreeNode clickedNode = null;

            if (e.Button == MouseButtons.Right)
            {
                ToolStripItem[] contextMenuItems = null;

                // As in the dish tree, this is null for empty space, and the menu needs the
                // clicked node to be the selected one.
                clickedNode = tvBuffetCalculation.GetNodeAt(new Point(e.X, e.Y));

                if (clickedNode != null)
                {
                    if (clickedNode == tvBuffetCalculation.SelectedNode)
                    {
                        if (clickedNode.Tag != null && clickedNode.Tag.GetType() == typeof(Category))
                        {
                            // Category node: adding a buffet and all category actions are enabled.
                            // Buffet paste is enabled only when a buffet has been copied. Every
                            // dish entry is disabled.
                            contextMenuItems = new ToolStripItem[15];
                            contextMenuItems[0] = new ToolStripMenuItem();
                            contextMenuItems[0].Text = "Büffet hinzufügen";
                            contextMenuItems[0].Enabled = true;
                            contextMenuItems[0].Click += mnuAddBuffetCalculation_Click;
                            contextMenuItems[1] = new ToolStripMenuItem();
                            contextMenuItems[1].Text = "Büffet löschen";
                            contextMenuItems[1].Enabled = false;
                            contextMenuItems[2] = new ToolStripMenuItem();
                            contextMenuItems[2].Text = "Büffet umbenennen";
                            contextMenuItems[2].Enabled = false;
                            contextMenuItems[3] = new ToolStripMenuItem();
                            contextMenuItems[3].Text = "Büffet kopieren";
                            contextMenuItems[3].Enabled = false;
                            contextMenuItems[4] = new ToolStripMenuItem();
                            contextMenuItems[4].Text = "Büffet einfügen";
                            // Paste is enabled only when BuffetCalculationClipboard exists and is
                            // not empty. Example: after "Büffet kopieren", Count is 1 and the
                            // entry is wired to mnuPasteBuffetCalculation_Click.
                            if (BuffetCalculationClipboard != null && BuffetCalculationClipboard.Count > 0)
                            {
                                contextMenuItems[4].Enabled = true;
                                contextMenuItems[4].Click += mnuPasteBuffetCalculation_Click;
                            }
                            else
                            {
                                contextMenuItems[4].Enabled = false;
                            }
                            contextMenuItems[5] = new ToolStripSeparator();

                            contextMenuItems[6] = new ToolStripMenuItem();
                            contextMenuItems[6].Text = "Speise hinzufügen";
                            contextMenuItems[6].Enabled = false;
                            contextMenuItems[7] = new ToolStripMenuItem();
                            contextMenuItems[7].Text = "Speise löschen";
                            contextMenuItems[7].Enabled = false;
                            contextMenuItems[8] = new ToolStripMenuItem();
                            contextMenuItems[8].Text = "Speise umbenennen";
                            contextMenuItems[8].Enabled = false;
                            contextMenuItems[9] = new ToolStripMenuItem();
                            contextMenuItems[9].Text = "Speise kopieren";
                            contextMenuItems[9].Enabled = false;
                            contextMenuItems[10] = new ToolStripMenuItem();
                            contextMenuItems[10].Text = "Speise einfügen";
                            contextMenuItems[10].Enabled = false;
                            contextMenuItems[11] = new ToolStripSeparator();

                            contextMenuItems[12] = new ToolStripMenuItem();
                            contextMenuItems[12].Text = "Hauptgruppe hinzufügen";
                            contextMenuItems[12].Enabled = true;
                            contextMenuItems[12].Click += mnuAddBuffetCategory_Click;
                            contextMenuItems[13] = new ToolStripMenuItem();
                            contextMenuItems[13].Text = "Hauptgruppe löschen";
                            contextMenuItems[13].Enabled = true;
                            contextMenuItems[13].Click += mnuDeleteBuffetCategory_Click;
                            contextMenuItems[14] = new ToolStripMenuItem();
                            contextMenuItems[14].Text = "Hauptgruppe umbenennen";
                            contextMenuItems[14].Enabled = true;
                            contextMenuItems[14].Click += mnuRenameBuffetCategory_Click;

                        }
                        else if (clickedNode.Tag != null && clickedNode.Tag.GetType() == typeof(BuffetCalculation))
                        {
                            // Buffet node: delete, rename and copy of that buffet are enabled, as
                            // is adding a dish to it. Pasting a dish is enabled when the dish
                            // clipboard has content. Category entries are disabled.
                            contextMenuItems = new ToolStripItem[15];
                            contextMenuItems[0] = new ToolStripMenuItem();
                            contextMenuItems[0].Text = "Büffet hinzufügen";
                            contextMenuItems[0].Enabled = false;
                            contextMenuItems[1] = new ToolStripMenuItem();
                            contextMenuItems[1].Text = "Büffet löschen";
                            contextMenuItems[1].Enabled = true;
                            contextMenuItems[1].Click += mnuDeleteBuffetCalculation_Click;
                            contextMenuItems[2] = new ToolStripMenuItem();
                            contextMenuItems[2].Text = "Büffet umbenennen";
                            contextMenuItems[2].Enabled = true;
                            contextMenuItems[2].Click += mnuRenameBuffetCalculation_Click;
                            contextMenuItems[3] = new ToolStripMenuItem();
                            contextMenuItems[3].Text = "Büffet kopieren";
                            contextMenuItems[3].Enabled = true;
                            contextMenuItems[3].Click += mnuCopyBuffetCalculation_Click;
                            contextMenuItems[4] = new ToolStripMenuItem();
                            contextMenuItems[4].Text = "Büffet einfügen";
                            contextMenuItems[4].Enabled = false;
                            contextMenuItems[5] = new ToolStripSeparator();

                            contextMenuItems[6] = new ToolStripMenuItem();
                            contextMenuItems[6].Text = "Speise hinzufügen";
                            contextMenuItems[6].Enabled = true;
                            // Adding a dish here needs the selected node to be this
                            // BuffetCalculation node; mnuAddBuffetRecipe_Click checks that again.
                            contextMenuItems[6].Click += mnuAddBuffetRecipe_Click;
                            contextMenuItems[7] = new ToolStripMenuItem();
                            contextMenuItems[7].Text = "Speise löschen";
                            contextMenuItems[7].Enabled = false;
                            contextMenuItems[8] = new ToolStripMenuItem();
                            contextMenuItems[8].Text = "Speise umbenennen";
                            contextMenuItems[8].Enabled = false;
                            contextMenuItems[9] = new ToolStripMenuItem();
                            contextMenuItems[9].Text = "Speise kopieren";
                            contextMenuItems[9].Enabled = false;
                            contextMenuItems[10] = new ToolStripMenuItem();
                            contextMenuItems[10].Text = "Speise einfügen";
                            // This reads the same RecipeClipboard as the dish tree. A dish copied
                            // in the dish tree can therefore be pasted into a buffet; the paste
                            // handler turns it into a plain Recipe.
                            if (RecipeClipboard != null && RecipeClipboard.Count > 0)
                            {
                                contextMenuItems[10].Enabled = true;
                                contextMenuItems[10].Click += mnuPasteRecipe_Click;
                            }
                            else
                            {
                                contextMenuItems[10].Enabled = false;
                            }
                            contextMenuItems[11] = new ToolStripSeparator();

                            contextMenuItems[12] = new ToolStripMenuItem();
                            contextMenuItems[12].Text = "Hauptgruppe hinzufügen";
                            contextMenuItems[12].Enabled = false;
                            contextMenuItems[13] = new ToolStripMenuItem();
                            contextMenuItems[13].Text = "Hauptgruppe löschen";
                            contextMenuItems[13].Enabled = false;
                            contextMenuItems[14] = new ToolStripMenuItem();
                            contextMenuItems[14].Text = "Hauptgruppe umbenennen";
                            contextMenuItems[14].Enabled = false;
                        }
                        else if (clickedNode.Tag != null && clickedNode.Tag.GetType() == typeof(Recipe))
                        {
                            // Dish node inside a buffet: only delete, rename and copy of that dish
                            // are enabled.
                            contextMenuItems = new ToolStripItem[15];
                            contextMenuItems[0] = new ToolStripMenuItem();
                            contextMenuItems[0].Text = "Büffet hinzufügen";
                            contextMenuItems[0].Enabled = false;
                            contextMenuItems[1] = new ToolStripMenuItem();
                            contextMenuItems[1].Text = "Büffet löschen";
                            contextMenuItems[1].Enabled = false;
                            contextMenuItems[2] = new ToolStripMenuItem();
                            contextMenuItems[2].Text = "Büffet umbenennen";
                            contextMenuItems[2].Enabled = false;
                            contextMenuItems[3] = new ToolStripMenuItem();
                            contextMenuItems[3].Text = "Büffet kopieren";
                            contextMenuItems[3].Enabled = false;
                            contextMenuItems[4] = new ToolStripMenuItem();
                            contextMenuItems[4].Text = "Büffet einfügen";
                            contextMenuItems[4].Enabled = false;
                            contextMenuItems[5] = new ToolStripSeparator();

                            contextMenuItems[6] = new ToolStripMenuItem();
                            contextMenuItems[6].Text = "Speise hinzufügen";
                            contextMenuItems[6].Enabled = false;
                            contextMenuItems[7] = new ToolStripMenuItem();
                            contextMenuItems[7].Text = "Speise löschen";
                            contextMenuItems[7].Enabled = true;
                            contextMenuItems[7].Click += mnuDeleteBuffetRecipe_Click;
                            contextMenuItems[8] = new ToolStripMenuItem();
                            contextMenuItems[8].Text = "Speise umbenennen";
                            contextMenuItems[8].Enabled = true;
                            contextMenuItems[8].Click += mnuRenameBuffetRecipe_Click;
                            contextMenuItems[9] = new ToolStripMenuItem();
                            contextMenuItems[9].Text = "Speise kopieren";
                            contextMenuItems[9].Enabled = true;
                            // Copy uses the shared handler. On the buffet tab it copies the form's
                            // BuffetRecipe, which can later be pasted into a buffet or the dish
                            // tree.
                            contextMenuItems[9].Click += mnuCopyRecipe_Click;
                            contextMenuItems[10] = new ToolStripMenuItem();
                            contextMenuItems[10].Text = "Speise einfügen";
                            contextMenuItems[10].Enabled = false;
                            contextMenuItems[11] = new ToolStripSeparator();

                            contextMenuItems[12] = new ToolStripMenuItem();
                            contextMenuItems[12].Text = "Hauptgruppe hinzufügen";
                            contextMenuItems[12].Enabled = false;
                            contextMenuItems[13] = new ToolStripMenuItem();
                            contextMenuItems[13].Text = "Hauptgruppe löschen";
                            contextMenuItems[13].Enabled = false;
                            contextMenuItems[14] = new ToolStripMenuItem();
                            contextMenuItems[14].Text = "Hauptgruppe umbenennen";
                            contextMenuItems[14].Enabled = false;
                        }
                    }
                    else
                    {
                        // As in the dish tree, this right-click only selects the node; a second
                        // right-click opens the menu.
                        tvBuffetCalculation.SelectedNode = clickedNode;
                    }
                }
                else
                {
                    // Only an empty buffet tree gets a menu on empty space, with just "add
                    // category" enabled.
                    if (tvBuffetCalculation.Nodes.Count == 0)
                    {
                        contextMenuItems = new ToolStripItem[15];
                        contextMenuItems[0] = new ToolStripMenuItem();
                        contextMenuItems[0].Text = "Büffet hinzufügen";
                        contextMenuItems[0].Enabled = false;
                        contextMenuItems[1] = new ToolStripMenuItem();
                        contextMenuItems[1].Text = "Büffet löschen";
                        contextMenuItems[1].Enabled = false;
                        contextMenuItems[2] = new ToolStripMenuItem();
                        contextMenuItems[2].Text = "Büffet umbenennen";
                        contextMenuItems[2].Enabled = false;
                        contextMenuItems[3] = new ToolStripMenuItem();
                        contextMenuItems[3].Text = "Büffet kopieren";
                        contextMenuItems[3].Enabled = false;
                        contextMenuItems[4] = new ToolStripMenuItem();
                        contextMenuItems[4].Text = "Büffet einfügen";
                        contextMenuItems[4].Enabled = false;
                        contextMenuItems[5] = new ToolStripSeparator();

                        contextMenuItems[6] = new ToolStripMenuItem();
                        contextMenuItems[6].Text = "Speise hinzufügen";
                        contextMenuItems[6].Enabled = false;
                        contextMenuItems[7] = new ToolStripMenuItem();
                        contextMenuItems[7].Text = "Speise löschen";
                        contextMenuItems[7].Enabled = false;
                        contextMenuItems[8] = new ToolStripMenuItem();
                        contextMenuItems[8].Text = "Speise umbenennen";
                        contextMenuItems[8].Enabled = false;
                        contextMenuItems[9] = new ToolStripMenuItem();
                        contextMenuItems[9].Text = "Speise kopieren";
                        contextMenuItems[9].Enabled = false;
                        contextMenuItems[10] = new ToolStripMenuItem();
                        contextMenuItems[10].Text = "Speise einfügen";
                        contextMenuItems[10].Enabled = false;
                        contextMenuItems[11] = new ToolStripSeparator();

                        contextMenuItems[12] = new ToolStripMenuItem();
                        contextMenuItems[12].Text = "Hauptgruppe hinzufügen";
                        contextMenuItems[12].Enabled = true;
                        contextMenuItems[12].Click += mnuAddBuffetCategory_Click;
                        contextMenuItems[13] = new ToolStripMenuItem();
                        contextMenuItems[13].Text = "Hauptgruppe löschen";
                        contextMenuItems[13].Enabled = false;
                        contextMenuItems[14] = new ToolStripMenuItem();
                        contextMenuItems[14].Text = "Hauptgruppe umbenennen";
                        contextMenuItems[14].Enabled = false;
                    }
                }

                // Cleared on every right-click so that old entries and their handlers do not
                // remain in the menu.
                cmsTreeViewBuffetCalculation.Items.Clear();

                if (contextMenuItems != null)
                {
                    cmsTreeViewBuffetCalculation.Items.AddRange(contextMenuItems);
                    // The cast needs sender to be a TreeView; the menu opens at the click point in
                    // that control.
                    cmsTreeViewBuffetCalculation.Show((TreeView)sender, new Point(e.X, e.Y));
                }

            }
        }

        /// <summary>
        /// Copies the current dish into RecipeClipboard. The source depends on the active tab: the
        /// form's RecipeCalculation on the dish tab, the form's BuffetRecipe on the buffet tab. It
        /// reads these form properties, not the clicked node's Tag.
        /// </summary>
        void mnuCopyRecipe_Click(object sender, EventArgs e)
        {
            TabPage selectedTab = tabControl1.SelectedTab;

            // The list is emptied first, so after a copy it holds at most one item. If the source
            // is null, the clipboard stays empty and paste is disabled in the next menu.
            RecipeClipboard.Clear();

            // The tab is identified by the page's Name string. A renamed tab page would match
            // neither branch and leave the clipboard empty.
            if (selectedTab != null && selectedTab.Name.Equals("tpRecipeCalculation"))
            {
                if (RecipeCalculation != null)
                {
                    // The clipboard stores what GetCopy returns, not the form's current object.
                    RecipeClipboard.Add(RecipeCalculation.GetCopy());
                }
            }
            else if (selectedTab != null && selectedTab.Name.Equals("tpBuffetCalculation"))
            {
                if (BuffetRecipe != null)
                {
                    // On the buffet tab the copy is a plain Recipe, while the dish tab stores a
                    // RecipeCalculation. The paste handler accepts both.
                    RecipeClipboard.Add(BuffetRecipe.GetCopy());
                }
            }
        }

        /// <summary>
        /// Pastes every clipboard item into the tree of the active tab and saves it. The dish tab
        /// turns each item into a RecipeCalculation under the selected Category node. The buffet
        /// tab turns it into a Recipe inside the form's current BuffetCalculation.
        /// </summary>
        void mnuPasteRecipe_Click(object sender, EventArgs e)
        {
            TabPage selectedTab = tabControl1.SelectedTab;

            // A null or empty clipboard makes the whole handler a no-op.
            if (RecipeClipboard != null && RecipeClipboard.Count > 0)
            {
                foreach (object item in RecipeClipboard)
                {
                    // Items may be RecipeCalculation (copied in the dish tree) or Recipe (copied
                    // from a buffet). Each branch below converts to the form its tree needs.
                    // Each paste stores a new copy, so the same content can be pasted again.
                    object itemCopy = (item is Recipe) ? (object)((Recipe)item).GetCopy() : ((RecipeCalculation)item).GetCopy();

                    // These locals are declared for each item and shared by both tab branches.
                    // Only the branch that runs assigns them.
                    RecipeCalculationBackend recipeCalculationBackend;
                    Category category;
                    RecipeCalculation recipeCalculation;
                    TreeNode selectedNode;
                    Recipe recipeToSave;
                    TreeNode nodeToAdd;

                    BuffetCalculationBackend buffetCalculationBackend;
                    RecipeBackend recipeBackend;
                    TreeNode recipeNode;

                    // The active tab decides the target tree. With no selected tab, or an unknown
                    // tab name, nothing is pasted.
                    if (selectedTab != null && selectedTab.Name.Equals("tpRecipeCalculation"))
                    {
                        if (tvRecipeCalculation.SelectedNode != null)
                        {
                            recipeCalculationBackend = new RecipeCalculationBackend();
                            category = null;
                            recipeCalculation = null;

                            selectedNode = tvRecipeCalculation.SelectedNode;
                            // In the dish tree the paste entry is wired only on Category nodes, so
                            // the selected node's Tag is the target category.
                            category = (Category)selectedNode.Tag;

                            // A RecipeCalculation copy is used as it is. A Recipe copied from a
                            // buffet is wrapped in a new RecipeCalculation by the constructor on
                            // the next branch.
                            if (itemCopy.GetType() == typeof(RecipeCalculation))
                            {
                                recipeCalculation = (RecipeCalculation)itemCopy;
                            }
                            else if (itemCopy.GetType() == typeof(Recipe))
                            {
                                recipeToSave = (Recipe)itemCopy;
                                recipeCalculation = new RecipeCalculation(recipeToSave);
                            }

                            recipeCalculation.Category = category;
                            // The instance returned by Save replaces the local one, and the tree
                            // node is built from that returned object.
                            recipeCalculation = recipeCalculationBackend.Save(recipeCalculation);

                            nodeToAdd = new TreeNode();
                            nodeToAdd.Text = recipeCalculation.Recipe.Description;
                            nodeToAdd.Tag = recipeCalculation;

                            tvRecipeCalculation.SelectedNode.Nodes.Add(nodeToAdd);
                            // Sort reorders the whole tree, so EnsureVisible runs after it to
                            // scroll to the node's final position. Selecting the node last makes
                            // it the current one.
                            tvRecipeCalculation.Sort();
                            nodeToAdd.EnsureVisible();
                            tvRecipeCalculation.SelectedNode = nodeToAdd;
                        }
                    }
                    else if (selectedTab != null && selectedTab.Name.Equals("tpBuffetCalculation"))
                    {
                        if (tvBuffetCalculation.SelectedNode != null)
                        {
                            buffetCalculationBackend = new BuffetCalculationBackend();
                            recipeBackend = new RecipeBackend();

                            recipeToSave = null;

                            // The reverse conversion applies here: a RecipeCalculation copied in
                            // the dish tree gives up its Recipe, because a buffet holds plain
                            // recipes.
                            if (itemCopy.GetType() == typeof(Recipe))
                            {
                                recipeToSave = (Recipe)itemCopy;
                            }
                            else if (itemCopy.GetType() == typeof(RecipeCalculation))
                            {
                                recipeCalculation = (RecipeCalculation)itemCopy;
                                recipeToSave = recipeCalculation.Recipe;
                            }

                            // The recipe is saved first, and the instance Save returns is the one
                            // added to the buffet and tagged on the new node.
                            recipeToSave = recipeBackend.Save(recipeToSave);

                            // The recipe goes into the form's BuffetCalculation property, not into
                            // the selected node's Tag. The property is then replaced by the saved
                            // result.
                            BuffetCalculation.Buffet.Add(recipeToSave);
                            BuffetCalculation = buffetCalculationBackend.Save(BuffetCalculation);

                            recipeNode = new TreeNode();
                            recipeNode.Text = recipeToSave.Description;
                            recipeNode.Tag = recipeToSave;

                            // The new dish node goes under the selected buffet node, where the
                            // buffet menu's Recipe branch expects dish nodes to be.
                            tvBuffetCalculation.SelectedNode.Nodes.Add(recipeNode);
                            tvBuffetCalculation.Sort();
                            recipeNode.EnsureVisible();
                            tvBuffetCalculation.SelectedNode = recipeNode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores a copy of the form's current BuffetCalculation. The clipboard is emptied first,
        /// so it holds at most one buffet; with no current buffet it stays empty.
        /// </summary>
        void mnuCopyBuffetCalculation_Click(object sender, EventArgs e)
        {
            BuffetCalculationClipboard.Clear();

            if (BuffetCalculation != null)
            {
                BuffetCalculationClipboard.Add(BuffetCalculation.GetCopy());
            }
        }

        /// <summary>
        /// Pastes every buffet in BuffetCalculationClipboard under the selected Category node. Each
        /// one is saved, and a buffet node is built with one child node per dish.
        /// </summary>
        void mnuPasteBuffetCalculation_Click(object sender, EventArgs e)
        {
            if (BuffetCalculationClipboard != null && BuffetCalculationClipboard.Count > 0)
            {
                BuffetCalculationBackend buffetCalculationBackend = null;
                Category category = null;

                if (tvBuffetCalculation.SelectedNode != null)
                {
                    buffetCalculationBackend = new BuffetCalculationBackend();

                    TreeNode selectedNode = tvBuffetCalculation.SelectedNode;
                    // Buffet paste is wired only on Category nodes, so the selected node's Tag is
                    // the target category.
                    category = (Category)selectedNode.Tag;

                    // ConvertAll builds a new list of fresh copies. The clipboard itself is not
                    // changed, so the same buffet can be pasted again and every paste gets its own
                    // objects.
                    foreach (BuffetCalculation buffetCalculation in BuffetCalculationClipboard.ConvertAll(b => b.GetCopy()))
                    {
                        buffetCalculation.Category = category;
                        // The form's current BuffetCalculation becomes the saved result of each
                        // pasted buffet. After the loop it refers to the last one pasted.
                        BuffetCalculation = buffetCalculationBackend.Save(buffetCalculation);

                        TreeNode nodeToAdd = new TreeNode();
                        nodeToAdd.Text = buffetCalculation.Buffet.Description;
                        nodeToAdd.Tag = buffetCalculation;

                        // Child nodes come from the saved instance's recipes, each tagged with its
                        // Recipe. This matches the dish-node branch of the buffet context menu.
                        foreach (Recipe recipe in BuffetCalculation.Buffet.Recipes)
                        {
                            TreeNode recipeNode = new TreeNode();
                            recipeNode.Text = recipe.Description;
                            recipeNode.Tag = recipe;
                            nodeToAdd.Nodes.Add(recipeNode);
                        }

                        tvBuffetCalculation.SelectedNode.Nodes.Add(nodeToAdd);
                        // The tree is sorted before EnsureVisible, so the scroll reaches the node
                        // at its sorted position. The new buffet then becomes the selected node.
                        tvBuffetCalculation.Sort();
                        nodeToAdd.EnsureVisible();
                        tvBuffetCalculation.SelectedNode = nodeToAdd;
                    }
                }
            }
        }

        /// <summary>
        /// Erzeugt eine neue Speise
        /// </summary>
        void mnuAddRecipeCalculation_Click(object sender, EventArgs e)
        {
            RecipeCalculationBackend recipeCalculationBackend = null;
            Category category = null;

            TreeNode categoryNode = null;

            TreeNode selectedNode = tvRecipeCalculation.SelectedNode;

            // The target category is the selected node if it is a Category, otherwise its parent
            // if that is one. Example: with a dish selected under "Suppen", the new dish also goes
            // under "Suppen". With nothing suitable selected, nothing is created.
            if (selectedNode != null && selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(Category))
            {
                categoryNode = selectedNode;
            }
            else if (selectedNode != null && selectedNode.Parent != null && selectedNode.Parent.Tag != null && selectedNode.Parent.Tag.GetType() == typeof(Category))
            {
                categoryNode = selectedNode.Parent;
            }

            if (categoryNode != null)
            {
                recipeCalculationBackend = new RecipeCalculationBackend();
                category = (Category)categoryNode.Tag;

                // The dish starts with the placeholder name "Neu"; the focus step at the end lets
                // the user type the real name.
                RecipeCalculation recipeCalculation = new RecipeCalculation(new Recipe("Neu"));
                recipeCalculation.Category = category;

                // The form's RecipeCalculation becomes the saved result, while the node is tagged
                // with the local object that was passed to Save.
                RecipeCalculation = recipeCalculationBackend.Save(recipeCalculation);

                TreeNode nodeToAdd = new TreeNode();
                nodeToAdd.Text = recipeCalculation.Recipe.Description;
                nodeToAdd.Tag = recipeCalculation;

                // Unlike paste, this step does not sort, so the new node is appended as the last
                // child of the category.
                categoryNode.Nodes.Add(nodeToAdd);
                tvRecipeCalculation.SelectedNode = nodeToAdd;
                // Focus moves to the description box so the placeholder name can be overwritten
                // right away.
                txtRecipeCalculationDescription.Focus();
            }
        }

        /// <summary>
        /// Löscht Das aktuelle Kalkulationsrezept 
        /// </summary>
        void mnuDeleteRecipeCalculation_Click(object sender, EventArgs e)
        {
            // Delegates to DeleteRecipeCalculation, which does the type check and the
            // confirmation.
            DeleteRecipeCalculation();
        }

        /// <summary>
        /// Deletes the selected dish after a Yes/No confirmation, then removes its tree node. It
        /// acts only when the selected node's Tag is exactly a RecipeCalculation.
        /// </summary>
        void DeleteRecipeCalculation()
        {
            TreeNode selectedTreeNode = this.tvRecipeCalculation.SelectedNode;

            if (selectedTreeNode != null && selectedTreeNode.Tag != null && selectedTreeNode.Tag.GetType() == typeof(RecipeCalculation))
            {
                // Any answer other than Yes leaves the dish and the tree unchanged.
                DialogResult dialogResult = MessageBox.Show(this, "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (dialogResult == DialogResult.Yes)
                {
                    // The object deleted is the form's RecipeCalculation property, not the node's
                    // Tag. It is copied to a local because a property cannot be passed by ref.
                    RecipeCalculation recipeCalculation = RecipeCalculation;

                    RecipeCalculationBackend recipeCalculationBackend = new RecipeCalculationBackend();
                    // Because of the local copy, any value Delete writes back through ref changes
                    // only that local, not the form property.
                    recipeCalculationBackend.Delete(ref recipeCalculation);

                    // The node is removed only after Delete returns. If Delete throws, the tree
                    // still shows the dish. Removing it selects and shows the next node, if any.
                    selectedTreeNode.Remove();
                    if (this.tvRecipeCalculation.SelectedNode == null) this.pnlRecipeCalculationPanel1.Hide();
                }
            }
        }

        /// <summary>
        /// Benennt das aktuelle Kalkulationsrezept um
        /// </summary>
        void mnuRenameRecipeCalculation_Click(object sender, EventArgs e)
        {
            TreeNode selectedTreeNode = this.tvRecipeCalculation.SelectedNode;

            if (selectedTreeNode != null && selectedTreeNode.Tag != null && selectedTreeNode.Tag.GetType() == typeof(RecipeCalculation))
            {
                // This only starts in-place editing of the node label; nothing is saved in this
                // handler. BeginEdit works only when label editing is enabled on the tree.
                selectedTreeNode.BeginEdit();
            }
        }

        /// <summary>
        /// Creates a new buffet named "Neu" in the selected category, or in the parent category
        /// when a buffet is selected. The buffet is saved, becomes the form's current buffet, and
        /// its node is selected with focus on the description box.
        /// </summary>
        void mnuAddBuffetCalculation_Click(object sender, EventArgs e)
        {
            BuffetCalculationBackend buffetCalculationBackend = null;
            Category category = null;

            TreeNode categoryNode = null;

            TreeNode selectedNode = tvBuffetCalculation.SelectedNode;

            // Example: with a buffet under "Hochzeit" selected, its parent "Hochzeit" becomes the
            // target. With a dish node selected, the parent is a buffet, so nothing is created.
            if (selectedNode != null && selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(Category))
            {
                categoryNode = selectedNode;
            }
            else if (selectedNode != null && selectedNode.Parent != null && selectedNode.Parent.Tag != null && selectedNode.Parent.Tag.GetType() == typeof(Category))
            {
                categoryNode = selectedNode.Parent;
            }

            if (categoryNode != null)
            {
                buffetCalculationBackend = new BuffetCalculationBackend();
                category = (Category)categoryNode.Tag;

                BuffetCalculation buffetCalculation = new BuffetCalculation(new Buffet("Neu"));
                buffetCalculation.Category = category;

                // The form property gets the saved result, while the node is tagged with the local
                // object. The new node is appended without sorting.
                BuffetCalculation = buffetCalculationBackend.Save(buffetCalculation);

                TreeNode nodeToAdd = new TreeNode();
                nodeToAdd.Text = buffetCalculation.Buffet.Description;
                nodeToAdd.Tag = buffetCalculation;

                categoryNode.Nodes.Add(nodeToAdd);
                tvBuffetCalculation.SelectedNode = nodeToAdd;
                // Focus lets the placeholder name "Neu" be replaced at once.
                txtBuffetCalculationDescription.Focus();
            }
        }

        void mnuDeleteBuffetCalculation_Click(object sender, EventArgs e)
        {
            // Delegates to DeleteBuffetCalculation, which does the checks and the confirmation.
            DeleteBuffetCalculation();
        }

        /// <summary>
        /// Deletes the selected buffet after a Yes/No confirmation, then removes its node together
        /// with its dish child nodes. It acts only when the Tag is exactly a BuffetCalculation.
        /// </summary>
        void DeleteBuffetCalculation()
        {
            TreeNode selectedTreeNode = this.tvBuffetCalculation.SelectedNode;

            if (selectedTreeNode != null && selectedTreeNode.Tag != null && selectedTreeNode.Tag.GetType() == typeof(BuffetCalculation))
            {
                DialogResult dialogResult = MessageBox.Show(this, "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (dialogResult == DialogResult.Yes)
                {
                    // As with dishes, the form's BuffetCalculation is what gets deleted. It is
                    // copied into a local so it can be passed by ref.
                    BuffetCalculation buffetCalculation = BuffetCalculation;

                    BuffetCalculationBackend buffetCalculationBackend = new BuffetCalculationBackend();
                    buffetCalculationBackend.Delete(ref buffetCalculation);

                    // The node is removed only after Delete returns. If Delete throws, the buffet
                    // stays in the tree.
                    selectedTreeNode.Remove();
                    // The editing panel is hidden once no node remains selected.
                    if (this.tvBuffetCalculation.SelectedNode == null) this.pnlBuffetCalculationPanel1.Hide();
                }
            }
        }

        /// <summary>
        /// Benennt das aktuelle Büffet um
        /// </summary>
        void mnuRenameBuffetCalculation_Click(object sender, EventArgs e)
        {
            TreeNode selectedTreeNode = this.tvBuffetCalculation.SelectedNode;

            if (selectedTreeNode != null && selectedTreeNode.Tag != null && selectedTreeNode.Tag.GetType() == typeof(BuffetCalculation))
            {
                // Only starts label editing, which needs label editing enabled on the tree;
                // nothing is saved here.
                selectedTreeNode.BeginEdit();
            }
        }

        /// <summary>
        /// Adds a new dish named "Neu" to the selected buffet. The dish is saved first, then added
        /// to the buffet, and the buffet is saved; the new dish node is selected.
        /// </summary>
        void mnuAddBuffetRecipe_Click(object sender, EventArgs e)
        {
            BuffetCalculationBackend buffetCalculationBackend = null;
            RecipeBackend recipeBackend = null;

            BuffetCalculation buffetCalculation = null;

            TreeNode buffetCalculationNode = tvBuffetCalculation.SelectedNode;

            // Unlike the buffet and dish add handlers, there is no fallback to the parent node.
            // With a dish selected, nothing happens.
            if (buffetCalculationNode != null && buffetCalculationNode.Tag != null && buffetCalculationNode.Tag.GetType() == typeof(BuffetCalculation))
            {
                buffetCalculationBackend = new BuffetCalculationBackend();
                recipeBackend = new RecipeBackend();
                // Here the dish goes into the buffet held by the node's Tag, while the paste
                // handler uses the form's BuffetCalculation property.
                buffetCalculation = (BuffetCalculation)buffetCalculationNode.Tag;

                Recipe recipe = new Recipe("Neu");
                // The recipe is saved before it joins the buffet; the instance Save returns is
                // added and tagged.
                recipe = recipeBackend.Save(recipe);

                buffetCalculation.Buffet.Add(recipe);
                // The form's current buffet becomes the saved result.
                BuffetCalculation = buffetCalculationBackend.Save(buffetCalculation);

                TreeNode nodeToAdd = new TreeNode();
                nodeToAdd.Text = recipe.Description;
                nodeToAdd.Tag = recipe;

                // SelectedNode is still the buffet node here, because the selection moves to the
                // new dish only on the next line.
                tvBuffetCalculation.SelectedNode.Nodes.Add(nodeToAdd);
                tvBuffetCalculation.SelectedNode = nodeToAdd;
                // Focus moves to the buffet description box so the new dish can be named.
                txtBuffetCalculationDescription.Focus();
            }
        }

        /// <summary>
        /// Löscht die aktuelle Büffet-Speise
        /// </summary>
        void mnuDeleteBuffetRecipe_Click(object sender, EventArgs e)
        {
            // Delegates to DeleteBuffetRecipe, which does the checks and the confirmation.
            DeleteBuffetRecipe();
        }

        /// <summary>
        /// Removes the selected dish from its buffet after a Yes/No confirmation, saves the buffet
        /// and removes the node. It acts only when the Tag is exactly a Recipe.
        /// </summary>
        void DeleteBuffetRecipe()
        {
            TreeNode selectedTreeNode = this.tvBuffetCalculation.SelectedNode;

            if (selectedTreeNode != null && selectedTreeNode.Tag != null && selectedTreeNode.Tag.GetType() == typeof(Recipe))
            {
                DialogResult dialogResult = MessageBox.Show(this, "Löschen kann nicht rückgängig gemacht werden, möchten Sie dennoch fortfahren?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (dialogResult == DialogResult.Yes)
                {
                    // The dish leaves the buffet of its parent node, so that node shows the saved buffet.
                    BuffetCalculation = (BuffetCalculation)selectedTreeNode.Parent.Tag;
                    // The recipe removed is the form's BuffetRecipe property, not the node's Tag.
                    BuffetCalculation.Buffet.Delete(BuffetRecipe);

                    // The grid of the dish's items is unbound before the buffet is saved and the
                    // node removed.
                    UnbindDataGridViewBuffetCalculationRecipeRecipeItems();

                    // The buffet without the dish is saved here, before the node leaves the tree.
                    SaveBuffetCalculation();

                    selectedTreeNode.Remove();
                    // The panel is hidden only when removing the node leaves no selected node.
                    if (this.tvBuffetCalculation.SelectedNode == null) this.pnlBuffetCalculationPanel1.Hide();
                }
            }
        }

        /// <summary>
        /// benennt da aktuelle Büffet-Speise um
        /// </summary>
        void mnuRenameBuffetRecipe_Click(object sender, EventArgs e)
        {
            TreeNode selectedTreeNode = this.tvBuffetCalculation.SelectedNode;

            if (selectedTreeNode != null && selectedTreeNode.Tag != null && selectedTreeNode.Tag.GetType() == typeof(Recipe))
            {
                // Only starts label editing; nothing is saved in this handler.
                selectedTreeNode.BeginEdit();
            }
        }

        /// <summary>
        /// Creates a new dish category named "Neu", saves it and adds it as a top-level node of the
        /// dish tree.
        /// </summary>
        void mnuAddRecipeCategory_Click(object sender, EventArgs e)
        {
            Category category = new Category("Neu", Category.Recipe);
            CategoryBackend categoryBackend = new CategoryBackend();
            // The node is built from the instance Save returns.
            category = categoryBackend.Save(category);

            TreeNode nodeToAdd = new TreeNode();
            nodeToAdd.Text = category.Description;
            nodeToAdd.Tag = category;

            // Categories are added at the root of the tree, without sorting, so the new one
            // appears last.
            tvRecipeCalculation.Nodes.Add(nodeToAdd);
            tvRecipeCalculation.SelectedNode = nodeToAdd;
            // Label editing starts right away, after the selection change that would end it, so
            // the placeholder name can be replaced. This needs label editing to be enabled on the
            // tree.
            nodeToAdd.BeginEdit();
        }

        void mnuDeleteRecipeCategory_Click(object sender, EventArgs e)
        {
            // Delegates to DeleteRecipeCategory; the category menu wires this handler only on
            // Category nodes.
            DeleteRecipeCategory();
        }
        #endregion
    }
}
