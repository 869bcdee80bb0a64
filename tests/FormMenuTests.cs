/*
 * Drives FormMenu end to end under NUnit. Each test gets a fresh temporary folder and a shown
 * form, and reaches private fields and event handlers by reflection. Most tests call
 * ChoisirDossier first: it points the static MesDocuments at the folder and picks that folder
 * through the dialog, so menu.prjm, the pages, the style sheet and the script are then read from
 * there. Any handler that opens a modal box must run inside Repondre, because its timer is what
 * closes the box. Without it ShowDialog would wait forever and the test would hang.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NUnit.Framework;

namespace MenuPerso.Tests
{
    /// <summary>
    /// Each test drives FormMenu as a user does: through the controls' handlers, with a timer that
    /// answers the modal boxes.
    /// </summary>
    [TestFixture]
    public class FormMenuTests
    {
        /// <summary>
        /// The form under test, rebuilt for every test by Ouvre.
        /// </summary>
        private FormMenu form;
        /// <summary>
        /// Unique temporary folder for this test; the form reads and writes all its files here.
        /// </summary>
        private string dossier;

        [SetUp]
        public void Ouvre()
        {
            // A new Guid per test keeps runs apart, so no menu.prjm from an earlier test can be
            // loaded.
            dossier = Path.Combine(Path.GetTempPath(), "menuperso-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dossier);
            form = Nouvelle();
        }

        [TearDown]
        public void Ferme()
        {
            // The list is copied first because closing a form removes it from
            // Application.OpenForms while it is being walked. This also closes the second form
            // that EnregistrementEtRechargement opens.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Close();
            // Recursive delete also removes the subfolders that some tests create.
            Directory.Delete(dossier, true);
        }

        #region Outils

        /// <summary>
        /// Shows a new form and pumps pending messages, so its Load handler and layout have run
        /// before a test reads its controls.
        /// </summary>
        private static FormMenu Nouvelle()
        {
            FormMenu f = new FormMenu();
            f.Show();
            Application.DoEvents();
            return f;
        }

        private static object Champ(FormMenu f, string nom)
        {
            // Reads a private instance field by exact name. A misspelt name makes GetField return
            // null, and the call then fails with a NullReferenceException.
            return typeof(FormMenu).GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        private static void Appelle(FormMenu f, string methode, params object[] args)
        {
            // Calls a private handler by reflection. An exception thrown inside it reaches the
            // test wrapped in a TargetInvocationException.
            typeof(FormMenu).GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        private static void Clique(FormMenu f, string bouton)
        {
            // Relies on the designer naming convention, field name plus "_Click", and passes the
            // button itself as sender.
            Appelle(f, bouton + "_Click", Champ(f, bouton), EventArgs.Empty);
        }

        private static TreeView Arbre(FormMenu f)
        {
            return (TreeView)Champ(f, "treeViewMENUS");
        }

        private static TreeNode Entree(FormMenu f, string nom)
        {
            // Searches every level of the tree by node Name, not by Text. An unknown name throws,
            // because index 0 of an empty array does not exist.
            return Arbre(f).Nodes.Find(nom, true)[0];
        }

        /// <summary>
        /// Runs the action; each modal box that opens meanwhile is closed with this answer. OK
        /// presses the box's own button, as Mono's file dialog takes it from there alone.
        /// </summary>
        private static void Repondre(DialogResult reponse, Action action)
        {
            // A Windows Forms timer ticks on the UI thread's message loop. ShowDialog runs its own
            // loop, so the tick fires while action is still blocked in the box.
            Timer minuterie = new Timer();
            minuterie.Interval = 100;
            minuterie.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Only the first modal form found is answered on each tick; a second box is
                    // answered 100 ms later.
                    if (f.Modal)
                    {
                        if (reponse == DialogResult.OK && f.AcceptButton != null)
                            f.AcceptButton.PerformClick();
                        else
                            f.DialogResult = reponse;
                        // Stops the loop so the tick does not touch a collection that closing the
                        // box may change.
                        break;
                    }
                }
            };
            minuterie.Start();
            // Disposing in finally stops the timer, so it cannot answer a box opened later by
            // another step or test.
            try { action(); }
            finally { minuterie.Dispose(); }
        }

        /// <summary>
        /// buttonDossier: the folder dialog opens on MesDocuments, which the test points at the
        /// folder.
        /// </summary>
        private static void ChoisirDossier(FormMenu f, string d)
        {
            // MesDocuments is static, so setting it affects every FormMenu instance, including the
            // second form in EnregistrementEtRechargement.
            typeof(FormMenu).GetField("MesDocuments", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, d);
            Repondre(DialogResult.OK, () => Clique(f, "buttonDossier"));
        }

        /// <summary>
        /// Clicks the entry, types the address and presses Enter.
        /// </summary>
        private static void Lien(FormMenu f, string nom, string adresse)
        {
            TreeNode tn = Entree(f, nom);
            Arbre(f).SelectedNode = tn;
            // The selection is set before the click handler is called, as a real click would do,
            // so the handler sees this entry as current.
            Appelle(f, "treeViewMENUS_NodeMouseClick", Arbre(f), new TreeNodeMouseClickEventArgs(tn, MouseButtons.Left, 1, 0, 0));
            TextBox url = (TextBox)Champ(f, "textBoxURL");
            url.Text = adresse;
            // '\r' is the character Enter produces, the key the handler reacts to.
            Appelle(f, "textBoxURL_KeyPress", url, new KeyPressEventArgs('\r'));
        }

        private static void NouvellePage(FormMenu f, bool coche)
        {
            CheckBox cible = (CheckBox)Champ(f, "checkBoxTARGET");
            cible.Checked = coche;
            // The box's state is set first; only then is the MouseUp handler called, as a real
            // click changes the state before the mouse is released.
            Appelle(f, "checkBoxTARGET_MouseUp", cible, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        private static void Selectionne(FormMenu f, string nom)
        {
            // Null clears the selection. buttonPLUS then adds a top-level entry, as Ajout shows.
            Arbre(f).SelectedNode = nom == null ? null : Entree(f, nom);
        }

        /// <summary>
        /// node0001 (children node0003 to page1.html, node0004 to exemple.org in a new page) and
        /// node0002.
        /// </summary>
        private void ConstruitMenu()
        {
            // With nothing selected, the two clicks give top-level node0001 and node0002; the
            // names count up from 1.
            Clique(form, "buttonPLUS");
            Clique(form, "buttonPLUS");
            Selectionne(form, "node0001");
            // With node0001 selected, these two clicks add its children node0003 and node0004.
            Clique(form, "buttonPLUS");
            Clique(form, "buttonPLUS");
            Lien(form, "node0003", "page1.html");
            Lien(form, "node0004", "http://exemple.org/");
            // Acts on node0004, the entry Lien selected last.
            NouvellePage(form, true);
        }

        /// <summary>
        /// Navy background and White text as the colour dialog returns them, height 5, size 4.
        /// </summary>
        private static void Reglages(FormMenu f)
        {
            // The dialog is preset, so pressing OK returns exactly this colour to the label's
            // handler.
            ColorDialog couleurs = (ColorDialog)Champ(f, "colorDialog1");
            couleurs.Color = Color.Navy;
            Repondre(DialogResult.OK, () => Clique(f, "labelFOND"));
            couleurs.Color = Color.White;
            Repondre(DialogResult.OK, () => Clique(f, "labelTEXTE"));
            ((NumericUpDown)Champ(f, "numUDhauteur")).Value = 5;
            ((NumericUpDown)Champ(f, "numUDfont")).Value = 4;
        }

        /// <summary>
        /// Drops the entry on another one, or with no target below the last entry.
        /// </summary>
        private static void Depose(FormMenu f, string tire, string cible, DragDropEffects effet)
        {
            // Without a target, the point is 2 px above the bottom of the tree's client area,
            // below every entry in these short trees. Bounds are in tree client coordinates; the
            // +2 offset puts the point inside the entry.
            Rectangle r = cible == null ? new Rectangle(0, Arbre(f).ClientSize.Height - 4, 0, 0) : Entree(f, cible).Bounds;
            // The point is converted to screen coordinates because DragEventArgs carries screen
            // coordinates.
            Point p = Arbre(f).PointToScreen(new Point(r.X + 2, r.Y + 2));
            Appelle(f, "treeViewMENUS_DragDrop", Arbre(f),
                new DragEventArgs(new DataObject(Entree(f, tire)), 0, p.X, p.Y, DragDropEffects.All, effet));
        }

        /// <summary>
        /// Names of one level's entries, in order.
        /// </summary>
        private static string Noms(TreeNodeCollection nodes)
        {
            // Example: a level holding node0001 then node0002 gives "node0001,node0002".
            return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Name));
        }

        /// <summary>
        /// Names of the top entries in menu.prjm's order.
        /// </summary>
        private string NomsEnregistres()
        {
            // In menu.prjm the line right after each <ITEM> holds the entry's name, so this needs
            // Prjm's "\n" line ends.
            return string.Join(",", Regex.Matches(Prjm(), @"<ITEM>\n(\w+)").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        private string Lire(string fichier)
        {
            return File.ReadAllText(Path.Combine(dossier, fichier));
        }

        /// <summary>
        /// menu.prjm with "\n" line ends, whatever the system writes.
        /// </summary>
        private string Prjm()
        {
            // Normalising the line ends lets the asserts use "\n" whatever the platform writes.
            return Lire("menu.prjm").Replace("\r\n", "\n");
        }

        private static int Compte(string texte, string motif)
        {
            // The pattern is escaped so that markers such as "<!--<MENU>-->" match literally.
            return Regex.Matches(texte, Regex.Escape(motif)).Count;
        }

        #endregion

        [Test]
        public void Demarrage()
        {
            Assert.AreEqual("Création de mon menu perso", form.Text);
            // These fields hold the HTML, CSS and JS templates that the generation and preview
            // tests depend on.
            foreach (string modele in new[] { "li_simple", "li_sousmenu", "souslebody", "stylecss", "menujs", "page" })
                Assert.IsNotEmpty((string)Champ(form, modele), modele);
            foreach (string bouton in new[] { "buttonPLUS", "buttonSUPPR", "buttonUP", "buttonDOWN", "buttonValider", "buttonDossier", "buttonVoir", "buttonLIEN" })
                Assert.IsNotNull(((Button)Champ(form, bouton)).BackgroundImage, bouton);
            Assert.IsNotNull(form.Icon);
            // A form opened before any folder is chosen shows no entries.
            Assert.AreEqual(0, Arbre(form).Nodes.Count);
        }

        [Test]
        public void Generation()
        {
            // A page without menu markers: the menu must be inserted after its body tag, whose
            // attributes are kept.
            File.WriteAllText(Path.Combine(dossier, "un.html"),
                "<html><head><title>Un</title></head>\n<body class='x'>\n<p>Bonjour</p>\n</body></html>");
            // A page whose markers already hold old content, written with upper-case HEAD and BODY
            // tags.
            File.WriteAllText(Path.Combine(dossier, "deux.htm"),
                "<html><HEAD>\n<!--<JS-STYLE>-->ancien<!--</JS-STYLE>-->\n</HEAD><BODY>\n<!--<MENU>-->ancien<!--</MENU>-->\n<p>Deux</p>\n</BODY></html>");
            ChoisirDossier(form, dossier);
            ConstruitMenu();
            // Yes answers each confirmation box that the generation opens.
            Repondre(DialogResult.Yes, () => Clique(form, "buttonValider"));
            string un = Lire("un.html");
            string deux = Lire("deux.htm");
            foreach (string page in new[] { un, deux })
            {
                // Exactly one of each marker and link per page shows that the old block is
                // replaced rather than added to.
                Assert.AreEqual(1, Compte(page, "<!--<JS-STYLE>-->"));
                Assert.AreEqual(1, Compte(page, "<!--<MENU>-->"));
                Assert.AreEqual(1, Compte(page, "href='style_fenterel.css'"));
                Assert.AreEqual(1, Compte(page, "<div id='menufenterel'>"));
                Assert.AreEqual(1, Compte(page, "href='page1.html'>node0003</a>"));
                Assert.AreEqual(1, Compte(page, "href='http://exemple.org/' target='_blank'>node0004</a>"));
                Assert.AreEqual(1, Compte(page, "href='#'>node0002</a>"));
                Assert.IsFalse(page.Contains("ancien"));
            }
            // Inserted lines end in "\r\n", while the page's own "\n" lines stay as they were.
            StringAssert.Contains("<body class='x'>\r\n<!--<ATTENTION CONSERVER CES DEUX LIGNES>-->\r\n<!--<MENU>-->", un);
            StringAssert.Contains("<p>Bonjour</p>\n</body></html>", un);
            StringAssert.Contains("<p>Deux</p>\n</BODY></html>", deux);
            string css = Lire("style_fenterel.css");
            // No colours or sizes were set in this test, so the sheet holds the starting values.
            StringAssert.Contains("background-color: Maroon;", css);
            StringAssert.Contains("color: Yellow;", css);
            StringAssert.Contains("height: 100px;", css);
            StringAssert.Contains("font-size: x-small;", css);
            StringAssert.Contains("font-size: xx-small;", css);
            StringAssert.Contains("montresousmenu", Lire("menu_fenterel.js"));

            // A second run over pages that already hold the menu must leave them byte for byte the
            // same.
            Repondre(DialogResult.Yes, () => Clique(form, "buttonValider"));
            Assert.AreEqual(un, Lire("un.html"));
            Assert.AreEqual(deux, Lire("deux.htm"));

            // With the preview box checked, an accepted page gets the new menu too.
            ((CheckBox)Champ(form, "checkBoxVERIF")).Checked = true;
            // The link change alone is applied by the next generation.
            Lien(form, "node0002", "deux.htm");
            Repondre(DialogResult.Yes, () => Clique(form, "buttonValider"));
            // The new link reaches un.html, the page accepted through the preview.
            Assert.AreEqual(1, Compte(Lire("un.html"), "href='deux.htm'>node0002</a>"));
            // The preview page is removed after the run.
            Assert.IsFalse(File.Exists(Path.Combine(dossier, "tmp.html")));
        }

        [Test]
        public void Apercu()
        {
            ChoisirDossier(form, dossier);
            ConstruitMenu();
            // No box is expected here: the preview page is written without a Yes/No confirmation.
            Clique(form, "buttonVoir");
            string tmp = Lire("tmp.html");
            StringAssert.Contains("<script type='text/javascript' src='menu_fenterel.js'></script>", tmp);
            // A submenu's list takes the parent entry's name as its id.
            StringAssert.Contains("<ul id='node0001' class='sousmenu'>", tmp);
            StringAssert.Contains("href='page1.html'>node0003</a>", tmp);
        }

        [Test]
        public void EnregistrementEtRechargement()
        {
            ChoisirDossier(form, dossier);
            Reglages(form);
            ConstruitMenu();

            // No save was clicked: the second form sees every change, so each edit rewrote
            // menu.prjm.
            FormMenu autre = Nouvelle();
            ChoisirDossier(autre, dossier);
            Assert.AreEqual("node0001,node0002", Noms(Arbre(autre).Nodes));
            Assert.AreEqual("node0003,node0004", Noms(Entree(autre, "node0001").Nodes));
            Assert.AreEqual("page1.html", Entree(autre, "node0003").Tag);
            // An empty tooltip marks a link that opens in the same page.
            Assert.AreEqual("", Entree(autre, "node0003").ToolTipText);
            Assert.AreEqual("http://exemple.org/", Entree(autre, "node0004").Tag);
            Assert.AreEqual("nouvelle page", Entree(autre, "node0004").ToolTipText);
            // Colours are compared by ARGB because Color equality also compares named and unnamed
            // state, so Navy read back from a file might not equal Color.Navy.
            Assert.AreEqual(Color.Navy.ToArgb(), ((Color)Champ(autre, "couleurCOLFOND")).ToArgb());
            Assert.AreEqual(Color.White.ToArgb(), ((Color)Champ(autre, "couleurCOLTEXTE")).ToArgb());
            Assert.AreEqual(5, ((NumericUpDown)Champ(autre, "numUDhauteur")).Value);
            Assert.AreEqual(4, ((NumericUpDown)Champ(autre, "numUDfont")).Value);

            // A folder with no menu.prjm keeps nothing of the previous one.
            string vide = Directory.CreateDirectory(Path.Combine(dossier, "vide")).FullName;
            // The same form switches folders, which tests that the previous tree is cleared.
            ChoisirDossier(autre, vide);
            Assert.AreEqual(0, Arbre(autre).Nodes.Count);

            // Height and size out of range fall back to the middle of their ranges.
            File.WriteAllText(Path.Combine(vide, "menu.prjm"),
                "<LAFONTE>\r\n9\r\n</LAFONTE>\r\n<HAUTEUR>\r\n99\r\n</HAUTEUR>\r\n<MENUS>\r\n</MENUS>\r\n");
            ChoisirDossier(autre, vide);
            // Both 9 and 99 lie outside their allowed ranges.
            Assert.AreEqual(16, ((NumericUpDown)Champ(autre, "numUDhauteur")).Value);
            Assert.AreEqual(3, (int)((NumericUpDown)Champ(autre, "numUDfont")).Value);
        }

        [Test]
        public void Ajout()
        {
            ChoisirDossier(form, dossier);
            // With nothing selected, this first entry is node0001 at the top.
            Clique(form, "buttonPLUS");
            Selectionne(form, "node0001");
            Clique(form, "buttonPLUS");
            Selectionne(form, "node0002");
            // node0002 is a child, so the new node0003 becomes its sibling under node0001, not a
            // third level.
            Clique(form, "buttonPLUS");
            Selectionne(form, null);
            Clique(form, "buttonPLUS");
            Assert.AreEqual("node0001,node0004", Noms(Arbre(form).Nodes));
            Assert.AreEqual("node0002,node0003", Noms(Entree(form, "node0001").Nodes));

            Selectionne(form, "node0002");
            // Removing node0002 frees its name.
            Clique(form, "buttonSUPPR");
            Selectionne(form, null);
            Clique(form, "buttonPLUS");
            // The new entry takes node0002, the lowest free name, not node0005.
            Assert.AreEqual("node0001,node0004,node0002", Noms(Arbre(form).Nodes));
        }

        [Test]
        public void SupprimeMonteDescend()
        {
            ChoisirDossier(form, dossier);
            Clique(form, "buttonPLUS");
            Clique(form, "buttonPLUS");
            Clique(form, "buttonPLUS");
            Selectionne(form, "node0003");
            // node0003 trades places with node0002.
            Clique(form, "buttonUP");
            Assert.AreEqual("node0001,node0003,node0002", Noms(Arbre(form).Nodes));
            // The order in the file already matches, so the move was saved at once.
            Assert.AreEqual("node0001,node0003,node0002", NomsEnregistres());
            Selectionne(form, "node0001");
            // UP on the first entry and DOWN on the last entry leave the order unchanged.
            Clique(form, "buttonUP");
            Selectionne(form, "node0002");
            Clique(form, "buttonDOWN");
            Assert.AreEqual("node0001,node0003,node0002", NomsEnregistres());
            Selectionne(form, "node0001");
            // node0001 trades places with node0003, the entry after it.
            Clique(form, "buttonDOWN");
            Assert.AreEqual("node0003,node0001,node0002", NomsEnregistres());
            Selectionne(form, "node0001");
            Clique(form, "buttonSUPPR");
            Assert.AreEqual("node0003,node0002", Noms(Arbre(form).Nodes));
            Assert.AreEqual("node0003,node0002", NomsEnregistres());

            // With nothing selected, the three buttons change nothing.
            Selectionne(form, null);
            Clique(form, "buttonSUPPR");
            Clique(form, "buttonUP");
            Clique(form, "buttonDOWN");
            Assert.AreEqual("node0003,node0002", Noms(Arbre(form).Nodes));
        }

        [Test]
        public void LienEtNouvellePage()
        {
            ChoisirDossier(form, dossier);
            Clique(form, "buttonPLUS");
            Lien(form, "node0001", "a.html");
            Assert.AreEqual("a.html", Entree(form, "node0001").Tag);
            // In each item the name line is followed by the link. Here the label equals the name,
            // so this text also holds.
            StringAssert.Contains("node0001\na.html\n", Prjm());
            NouvellePage(form, true);
            Assert.AreEqual("nouvelle page", Entree(form, "node0001").ToolTipText);
            StringAssert.Contains("a.html\nnouvelle page\n", Prjm());
            NouvellePage(form, false);
            Assert.AreEqual("", Entree(form, "node0001").ToolTipText);
            TextBox url = (TextBox)Champ(form, "textBoxURL");
            // Double-clicking the address box resets the link to "#".
            Appelle(form, "textBoxURL_DoubleClick", url, EventArgs.Empty);
            Assert.AreEqual("#", Entree(form, "node0001").Tag);
            // The empty line before </ITEM> is the tooltip, cleared when the box was unchecked.
            StringAssert.Contains("node0001\n#\n\n</ITEM>", Prjm());

            // buttonLIEN: a page of the folder gives a link relative to it.
            Directory.CreateDirectory(Path.Combine(dossier, "a"));
            File.WriteAllText(Path.Combine(dossier, "a/b.html"), "");
            ((OpenFileDialog)Champ(form, "openFileDialog1")).FileName = Path.Combine(dossier, "a/b.html");
            // OK presses the file box's own button, so the preset file name is taken as the chosen
            // page.
            Repondre(DialogResult.OK, () => Clique(form, "buttonLIEN"));
            // The path is made relative to the chosen folder, with "./" in front and "/" as
            // separator.
            Assert.AreEqual("./a/b.html", Entree(form, "node0001").Tag);
        }

        [Test]
        public void CouleursHauteurTaille()
        {
            ChoisirDossier(form, dossier);
            Clique(form, "buttonPLUS");
            Reglages(form);
            // Height 5 gives a 50 px panel, ten pixels per unit.
            Assert.AreEqual(50, ((Panel)Champ(form, "panelFondMenu")).Height);
            Clique(form, "buttonVoir");
            string css = Lire("style_fenterel.css");
            StringAssert.Contains("height: 50px; background-color: Navy;", css);
            // Size 4 gives large text, with a second rule one step smaller, as x-small and
            // xx-small are for the starting size in Generation.
            StringAssert.Contains("color: White; font-size: large;", css);
            StringAssert.Contains("font-size: medium;", css);
        }

        [Test]
        public void GlisserDeposer()
        {
            ChoisirDossier(form, dossier);
            // node0001 to node0003 are at the top, and node0004, added next, is a child of
            // node0001.
            Clique(form, "buttonPLUS");
            Clique(form, "buttonPLUS");
            Clique(form, "buttonPLUS");
            Selectionne(form, "node0001");
            Clique(form, "buttonPLUS");
            // Expanding every entry gives the children visible Bounds, which Depose uses to aim
            // the drop.
            Arbre(form).ExpandAll();

            // Dropping with Move on a top entry without children makes the dragged entry its
            // child.
            Depose(form, "node0002", "node0003", DragDropEffects.Move);
            Assert.AreEqual("node0001,node0003", Noms(Arbre(form).Nodes));
            Assert.AreEqual("node0002", Noms(Entree(form, "node0003").Nodes));

            // The copy gets a free name, so a link set on it stays its own.
            Depose(form, "node0004", "node0003", DragDropEffects.Copy);
            // The Copy effect leaves the original in place; the copy is named node0005, the next
            // free name.
            Assert.AreEqual("node0004", Noms(Entree(form, "node0001").Nodes));
            Assert.AreEqual("node0002,node0005", Noms(Entree(form, "node0003").Nodes));

            // A third level, which menu.prjm does not hold, is refused: an entry with children,
            // a drop on a child. So is a drop below the last entry.
            Depose(form, "node0001", "node0003", DragDropEffects.Copy);
            Depose(form, "node0004", "node0002", DragDropEffects.Move);
            Depose(form, "node0004", null, DragDropEffects.Move);
            // All three refused drops leave both levels exactly as they were.
            Assert.AreEqual("node0001,node0003", Noms(Arbre(form).Nodes));
            Assert.AreEqual("node0004", Noms(Entree(form, "node0001").Nodes));
            Assert.AreEqual("node0002,node0005", Noms(Entree(form, "node0003").Nodes));
        }

        [Test]
        public void Renommer()
        {
            ChoisirDossier(form, dossier);
            Clique(form, "buttonPLUS");
            TreeNode tn = Entree(form, "node0001");
            // Label editing shows a TextBox inside the tree; the test types into it.
            tn.BeginEdit();
            Arbre(form).Controls.OfType<TextBox>().Single().Text = "Démo";
            // EndEdit(false) keeps the typed text, as pressing Enter would.
            tn.EndEdit(false);
            Lien(form, "node0001", "a.html");
            // Each item stores its name, then its label, then its link, so the rename keeps the
            // name and only changes the label.
            StringAssert.Contains("node0001\nDémo\na.html\n", Prjm());
        }
    }
}
