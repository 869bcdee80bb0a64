/*
 * Edits a two-level site menu as a tree, previews it as labels in a strip at the top of the form,
 * and writes it into the HTML pages of a chosen folder. Choosing a folder loads menu.prjm into the
 * details list, from which affichelesnodes builds the tree and chargelapage draws the preview.
 * Edits to the tree are flattened back into details by lemenuenarray and saved by calculeliste.
 * voirlapageBrowser fills the resource templates from details and from the colour and size fields,
 * writes menu_fenterel.js and style_fenterel.css, and keeps the menu markup in amettresouslebody.
 * Validation then splices that markup and the head links into each .htm or .html page between
 * comment markers, so a later run replaces the same block instead of adding another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MenuPerso.Properties;

namespace MenuPerso
{
    public partial class FormMenu : Form
    {
        #region Init
        /// <summary>
        /// Folder chosen with buttonDossier. menu.prjm, the generated script and style files, the
        /// tmp.html preview and the pages updated by validation all sit directly in it.
        /// </summary>
        private string strDossier = "";
        public static string cesure = "¥";
        private Color couleurCOLTEXTE = Color.Yellow;
        private Color couleurCOLITEM = Color.LightBlue;
        private Color couleurCOLFOND = Color.Maroon;
        private Color couleurCOLLIST = Color.SaddleBrown;
        private Color couleurCOLMOI = Color.White;
        /// <summary>
        /// HTML colour strings matching the Color fields above. colCOLFOND and colCOLTEXTE are what
        /// menu.prjm stores and what calculelestylecss puts into the stylesheet, so each change of
        /// a Color field is followed by a ToHtml into its string.
        /// </summary>
        private string colCOLFOND = "";
        private string colCOLLIST = "";
        private string colCOLTEXTE = "";
        private string colCOLITEM = "";
        private string colCOLMOI = "";
        /// <summary>
        /// Menu markup built by voirlapageBrowser from details. Validation inserts it just after
        /// each page's body tag, between the MENU markers.
        /// </summary>
        private string amettresouslebody = "";
        /// <summary>
        /// Head block linking the generated stylesheet and script by relative name, so a page finds
        /// them only when it sits in the same folder as those files.
        /// </summary>
        private string amettreenfindehead = "<link rel='stylesheet' href='style_fenterel.css' type='text/css' />\r\n" +
                                            "<script type='text/javascript' src='menu_fenterel.js'></script/>\r\n";
        public bool debugue = Debugger.IsAttached;

        /// <summary>
        /// Templates read from the resources in Form1_Load. voirlapageBrowser and calculelestylecss
        /// work on copies and replace their angle-bracket placeholders, so these fields stay
        /// unchanged for the next build.
        /// </summary>
        private string li_simple = "";
        private string li_sousmenu = "";
        private string souslebody = "";
        private string stylecss = "";
        private string menujs = "";
        private string page = "";
        /// <summary>
        /// Set when an entry is clicked and cleared by MAJdetails. While it is set, the next
        /// AfterSelect commits the link and target fields to the entry named in labelNom before the
        /// selection moves.
        /// </summary>
        private bool modifencours = false;
        /// <summary>
        /// Bar height in tenths of its pixel size. The preview strip and the stylesheet both use
        /// ten times this value, so the default 10 gives 100 pixels; the NumericUpDown keeps it
        /// between 2 and 30.
        /// </summary>
        private int hauteurmenu = 10;
        /// <summary>
        /// CSS font-size keywords for top entries and children. intTaille and intTaille1 are the
        /// matching preview point sizes.
        /// </summary>
        private string taille = "x-small";
        private string taille1 = "xx-small";
        private int intTaille = 8;
        private int intTaille1 = 6;


        #endregion

        public FormMenu()
        {
            InitializeComponent();
        }



        #region Boutons

        /// <summary>
        /// New entries get the placeholder link "#". With nothing selected the entry goes to the
        /// top level; with a top entry selected it becomes that entry's child; with a child
        /// selected it becomes that child's sibling, so the tree never grows a third level.
        /// </summary>
        private void buttonPLUS_Click(object sender, EventArgs e)
        {
            TreeNode nou = new TreeNode();
            nou.Name = nomLibreNode();
            nou.Text = nou.Name;
            nou.Tag = "#";
            if (treeViewMENUS.SelectedNode == null)
            {
                treeViewMENUS.Nodes.Add(nou);
            }
            else
            {
                if (treeViewMENUS.SelectedNode.Level == 0)
                {
                    treeViewMENUS.SelectedNode.Nodes.Add(nou);
                }
                else
                {
                    treeViewMENUS.SelectedNode.Parent.Nodes.Add(nou);
                }
            }
            treeViewMENUS.Refresh();
            // chargelapage redraws the preview strip from details.
            chargelapage();
        }

        /// <summary>
        /// Returns the first free name among node0001, node0002 and so on, checking top entries and
        /// their children. For example, with node0001 and node0003 in use it finds node0001 taken
        /// and returns node0002. Names serve as keys for MAJdetails and selectnode, which is why
        /// they must not repeat.
        /// </summary>
        private string nomLibreNode()
        {
            string result = "node999999";
            bool testDispo = false;
            int compteur = 0;
            string testnom = "";
            string nomencours = "";
            while (!(testDispo))
            {
                compteur = compteur + 1;
                testDispo = true;
                // The "0000" format pads to four digits; from 10000 on, the number is written in
                // full.
                testnom = "node" + compteur.ToString("0000");
                foreach (TreeNode tn in treeViewMENUS.Nodes)
                {
                    nomencours = tn.Name;
                    if (nomencours == testnom)
                    {
                        testDispo = false;
                        break;
                    }
                    foreach (TreeNode tn2 in tn.Nodes)
                    {
                        nomencours = tn2.Name;
                        if (nomencours == testnom)
                        {
                            testDispo = false;
                            break;
                        }
                    }
                    if (!testDispo)
                        break;


                }
            }

            result = "node" + compteur.ToString("0000");

            return result;
        }

        /// <summary>
        /// Generates the menu, then offers to add it to each page of the folder, asking once per
        /// page.
        /// </summary>
        private void buttonValider_Click(object sender, EventArgs e)
        {
            // calculeliste below rebuilds details from the tree and calls voirlapageBrowser(false)
            // again. As a result, the markup left in amettresouslebody matches the tree and not
            // the details that existed before.
            voirlapageBrowser(false);
            calculeliste();
            // Lets the form repaint before the dialogs that follow.
            Application.DoEvents();
            string adress = cheminplusfichier(strDossier, "tmp.html");
            // Leftover preview files are removed. A missing file or a failed delete is ignored.
            try { File.Delete(adress); }
            catch { }
            adress = cheminplusfichier(strDossier, "tmp.htm");
            try { File.Delete(adress); }
            catch { }
            string message = "Votre menu a été généré pour le dossier '" + strDossier + "'.\r\n" +
                         " Les fichiers 'menu_fenterel.js' et 'style_fenterel.css' correspondants ont également été créés dans ce dossier.\r\n" +
                         "L'application va maintenant vérifier les fichiers .html du même dossier pour éventuellement leur attribuer ce menu";
            MessageBox.Show(message, "Opération réussie", MessageBoxButtons.OK);
            // The "*.htm*" pattern takes both .htm and .html pages, and only those at the top of
            // the folder.
            string[] lesfichiers = Directory.GetFiles(strDossier, "*.htm*", SearchOption.TopDirectoryOnly);
            foreach (string unfichier in lesfichiers)
            {
                FileInfo unfic = new FileInfo(unfichier);
                if (unfic.Exists)
                {
                    string letexte = File.ReadAllText(unfic.FullName);
                    string sontitre = letitredufichier(letexte);
                    string nouveltexte = letexte;
                    int debut =-1;
                    int fin = -1;
                    int debut2 = -1;
                    int fin2 = -1;
                    message = "Voulez-vous ajouter ce même menu au fichier " + unfic.Name + "  (" + sontitre + ")?";
                    DialogResult verif = MessageBox.Show(message, "Ajouter ce menu ?", MessageBoxButtons.YesNo);
                    if (verif == DialogResult.Yes)
                    {
                        // First splice. When the JS-STYLE markers are present, debut points just
                        // past the opening marker and fin at the closing one, and only the text
                        // between them is replaced. The markers stay, so a second run swaps the
                        // block instead of stacking a new one.
                        debut = nouveltexte.IndexOf("<!--<JS-STYLE>-->");
                        if (debut>-1)debut = debut + "<!--<JS-STYLE>-->".Length;
                        fin = nouveltexte.IndexOf("<!--</JS-STYLE>-->");
                        // Requires the opening marker to be found and the closing one to come
                        // after it. Otherwise the whole block, markers included, is inserted
                        // before </head>.
                        if (debut > 0 & fin> debut -1 )
                        {
                            nouveltexte = letexte.Substring(0, debut) + "\r\n" + amettreenfindehead + "\r\n" + letexte.Substring(fin);
                        }
                        else
                        {
                            // The search runs on a lower-cased copy so that "</HEAD>" is matched
                            // too; the index is then used on the original text.
                            debut = letexte.ToLower().IndexOf("</head>");
                            nouveltexte = letexte.Substring(0, debut) +
                                          "\r\n" +
                                          "<!--<ATTENTION CONSERVER CES DEUX LIGNES>-->\r\n" +
                                          "<!--<JS-STYLE>-->\r\n" +
                                          amettreenfindehead +
                                          "\r\n" +
                                          "<!--</JS-STYLE>-->\r\n" +
                                          "<!--<ATTENTION CONSERVER CES DEUX LIGNES>-->\r\n" +
                                          letexte.Substring(debut);
                        }
                        debut2 = nouveltexte.IndexOf("<!--<MENU>-->");
                        // The second splice takes its indexes from nouveltexte, so letexte is
                        // updated first. Cutting the old text at those positions would put the
                        // block in the wrong place.
                        letexte = nouveltexte;
                        if (debut2 > -1) debut2 = debut2 + "<!--<MENU>-->".Length;
                        fin2 = nouveltexte.IndexOf("<!--</MENU>-->");
                        // Same marker rule as for the head: an existing MENU block is replaced in
                        // place.
                        if (debut2 > 0 & fin2 > debut2 - 1)
                        {
                            nouveltexte = letexte.Substring(0, debut2) + "\r\n" + amettresouslebody + "\r\n" + letexte.Substring(fin2);
                        }
                        else
                        {
                            // Without markers, the block goes right after the '>' that closes the
                            // first body tag, so attributes such as <body class='x'> stay intact.
                            int debutbody = nouveltexte.ToLower().IndexOf("<body");
                            int fermebody = nouveltexte.IndexOf(">", debutbody);
                            debut2 = fermebody + 1;
                            nouveltexte = letexte.Substring(0, debut2) +
                                          "\r\n" +
                                          "<!--<ATTENTION CONSERVER CES DEUX LIGNES>-->\r\n" +
                                          "<!--<MENU>-->\r\n" +
                                          amettresouslebody +
                                          "\r\n" +
                                          "<!--</MENU>-->\r\n" +
                                         "<!--<ATTENTION CONSERVER CES DEUX LIGNES>-->\r\n" +
                                          letexte.Substring(debut2);
                        }
                        // With the preview box checked, the page is written only once its preview
                        // is accepted, or when no preview can be shown.
                        if (checkBoxVERIF.Checked)
                        {
                            // The preview copy sits in the same folder as the page, so its
                            // relative links to menu_fenterel.js and style_fenterel.css resolve as
                            // they will for the real page.
                            adress = cheminplusfichier(strDossier, "tmp.html");
                            sauverfichiertexte(nouveltexte, adress);
                            try
                            {
                                // Process.Start opens the file with the system's default handler
                                // for .html.
                                Process.Start(adress);
                                message = "Un aperçu du fichier " + unfic.Name + "  (" + sontitre + ")\r\n" +
                                              "avec ce menu vient d'être affiché dans votre navigateur.\r\nL'acceptez-vous comme tel ?";
                                // Answering No leaves the page as it was. The preview file is
                                // deleted either way.
                                verif = MessageBox.Show(message, "Ajouter ce menu ?", MessageBoxButtons.YesNo);
                                if (verif == DialogResult.Yes)
                                {
                                    // After the preview is accepted, the page is written with
                                    // the same text.
                                    string letest = unfic.FullName;
                                    unfic = null;
                                    sauverfichiertexte(nouveltexte, letest);
                                }
                                File.Delete(adress);
                            }
                            catch
                            {
                                // No browser could show the preview: the page is written as
                                // without it.
                                sauverfichiertexte(nouveltexte, unfichier);
                                File.Delete(adress);
                            }
                        }
                        else
                            sauverfichiertexte(nouveltexte, unfichier);
                    }
                }
            }
        }

        /// <summary>
        /// Flattens the tree into details. Each top entry becomes an ArrayList of Name, Text, Tag
        /// (the link) and ToolTipText ("nouvelle page" when the link opens a new page), followed
        /// from index 4 by one four-string ArrayList per child. Only two levels are read. This
        /// layout is what calculeliste, voirlapageBrowser, chargelapage and affichelesnodes all
        /// index into.
        /// </summary>
        private void lemenuenarray()
        {
            details = new ArrayList();
            ArrayList thedetails = new ArrayList();
            ArrayList subdetails = new ArrayList();
            for (int i = 0; i < treeViewMENUS.Nodes.Count; i++)
            {
                TreeNode tn = treeViewMENUS.Nodes[i];
                thedetails = new ArrayList();
                thedetails.Add(tn.Name);
                thedetails.Add(tn.Text);
                thedetails.Add(tn.Tag.ToString());
                thedetails.Add(tn.ToolTipText);
                if (tn.Nodes.Count > 0)
                {
                    for (int j = 0; j < tn.Nodes.Count; j++)
                    {
                        TreeNode stn = tn.Nodes[j];
                        subdetails = new ArrayList();
                        subdetails.Add(stn.Name);
                        subdetails.Add(stn.Text);
                        subdetails.Add(stn.Tag.ToString());
                        subdetails.Add(stn.ToolTipText);
                        thedetails.Add(subdetails);
                    }
                }
                details.Add(thedetails);
            }
        }

        /// <summary>
        /// Rebuilds details from the tree and rewrites the script and style files, then saves the
        /// menu to menu.prjm in the folder, overwriting it.
        /// </summary>
        private void calculeliste()
        {
            lemenuenarray();
            voirlapageBrowser(false);
            FileInfo unfic = new FileInfo(strDossier + "/menu.prjm");
            string ligne = "";
            // Each value sits on its own line between an opening and a closing tag line.
            // chargeledossier reads the file back by switching on tag lines and taking the lines
            // that follow as values, so the order of the four entry fields must match on both
            // sides.
            using (StreamWriter su = new StreamWriter(unfic.FullName, false, Encoding.UTF8))
            {
                ligne = "<LAFONTE>";
                su.WriteLine(ligne);
                ligne = numUDfont.Value.ToString();
                su.WriteLine(ligne);
                ligne = "</LAFONTE>";
                su.WriteLine(ligne);
                ligne = "<HAUTEUR>";
                su.WriteLine(ligne);
                ligne = hauteurmenu.ToString();
                su.WriteLine(ligne);
                ligne = "</HAUTEUR>";
                su.WriteLine(ligne);
                ligne = "<COULEURFOND>";
                su.WriteLine(ligne);
                ligne = colCOLFOND;
                su.WriteLine(ligne);
                ligne = "</COULEURFOND>";
                su.WriteLine(ligne);
                ligne = "<COULEURFOND>";
                su.WriteLine(ligne);
                ligne = colCOLFOND;
                su.WriteLine(ligne);
                ligne = "</COULEURFOND>";
                su.WriteLine(ligne);
                ligne = "<COULEURTEXTE>";
                su.WriteLine(ligne);
                ligne = colCOLTEXTE;
                su.WriteLine(ligne);
                ligne = "</COULEURTEXTE>";
                su.WriteLine(ligne);
                ligne = "<MENUS>";
                su.WriteLine(ligne);
                for (int i = 0; i < details.Count; i++)
                {
                    // An entry is written as <ITEM>, its four fields, one <SUBITEM> block of four
                    // fields per child, then </ITEM>.
                    ligne = "<ITEM>";
                    su.WriteLine(ligne);
                    ArrayList thedetails =(ArrayList)details[i];
                    ligne = (string)thedetails[0];
                    su.WriteLine(ligne);
                    ligne = (string)thedetails[1];
                    su.WriteLine(ligne);
                    ligne = (string)thedetails[2];
                    su.WriteLine(ligne);
                    ligne = (string)thedetails[3];
                    su.WriteLine(ligne);
                    if (thedetails.Count>4)
                    {
                        for (int j = 4; j < thedetails.Count; j++)
                        {
                            ArrayList subdetails =(ArrayList)thedetails[j];
                            ligne = "<SUBITEM>";
                            su.WriteLine(ligne);
                            ligne = (string)subdetails[0];
                            su.WriteLine(ligne);
                            ligne = (string)subdetails[1];
                            su.WriteLine(ligne);
                            ligne = (string)subdetails[2];
                            su.WriteLine(ligne);
                            ligne = (string)subdetails[3];
                            su.WriteLine(ligne);
                            ligne = "</SUBITEM>";
                            su.WriteLine(ligne);
                        }
                    }
                    ligne = "</ITEM>";
                    su.WriteLine(ligne);
                }
                ligne = "</MENUS>";
                su.WriteLine(ligne);
            }
        }

        /// <summary>
        /// Fills the HTML colour strings from the default colours and the template fields from the
        /// resources. It also creates empty lists, so details is empty rather than null until a
        /// folder is loaded.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            colCOLFOND = ColorTranslator.ToHtml(couleurCOLFOND);
            colCOLLIST = ColorTranslator.ToHtml(couleurCOLLIST);
            colCOLTEXTE = ColorTranslator.ToHtml(couleurCOLTEXTE);
            colCOLITEM = ColorTranslator.ToHtml(couleurCOLITEM);
            colCOLMOI = ColorTranslator.ToHtml(couleurCOLMOI);

            
            Location = new Point(0, 0);
            li_simple = Resources.li_simple;
            li_sousmenu = Resources.li_sousmenu;
            souslebody = Resources.souslebody;
            stylecss = Resources.stylecss;
            menujs = Resources.menujs;
            page = Resources.page;
            filez = new List<string>();
            details = new ArrayList();
            fichiers = new ArrayList();
        }

        /// <summary>
        /// Resets the lists and asks for the folder, starting from the user's documents folder. It
        /// shows the folder in the title bar and tooltip, and loads it when it exists.
        /// </summary>
        private void buttonDossier_Click(object sender, EventArgs e)
        {
            filez = new List<string>();
            details = new ArrayList();
            fichiers = new ArrayList();
            folderBrowserDialog1.SelectedPath = MesDocuments;
            folderBrowserDialog1.ShowDialog();
            strDossier = folderBrowserDialog1.SelectedPath;
            string message = "Le dossier actif est : " + strDossier + "\r\n" +
                              "Vous pouvez choisir un autre dossier.";
            toolTip1.SetToolTip(buttonDossier, message);
            this.Text = "                Menu dans le dossier << " + strDossier + " >>";
            DirectoryInfo dirinf = new DirectoryInfo(strDossier);
            if (dirinf.Exists == false)
                return;
            chargeledossier(dirinf);
        }

        /// <summary>
        /// Returns the text between the first "&lt;title&gt;" and the first "&lt;/title&gt;"; 7 is
        /// the length of the opening tag. The search is case-sensitive, and the result is empty
        /// when the closing tag is missing or does not come after the start.
        /// </summary>
        private string letitredufichier(string texte)
        {
            string result = "";
            int debuttitre = texte.IndexOf("<title>")+7;
            int fintitle = texte.IndexOf("</title>");
            if (debuttitre > 0 & fintitle > debuttitre)
                result = texte.Substring(debuttitre, fintitle - debuttitre);
            return result;
        }

        /// <summary>
        /// Loads menu.prjm when present, then refreshes the swatches, the tree and the preview.
        /// Without the file, details stays as the caller left it, so a fresh folder opens with an
        /// empty menu.
        /// </summary>
        private void chargeledossier( DirectoryInfo dirinf)
        {
            buttonValider.Enabled = true;
            fichiersNEW = new ArrayList();
            detailsNEW = new ArrayList();
            FileInfo unfic = new FileInfo(dirinf.FullName + "/menu.prjm");
            if (unfic.Exists)
            {
                string ligne = "";
                details = new ArrayList();
                ArrayList thedetails = new ArrayList();
                ArrayList subdetails = new ArrayList();
                using (StreamReader sr = new StreamReader(unfic.FullName, Encoding.UTF7))
                {
                    // Reads until the </MENUS> line or the end of the file, where ReadLine returns
                    // null; a null line falls to the default case.
                    while ((ligne != "</MENUS>") & (ligne != null))
                    {
                        ligne = sr.ReadLine();

                        switch (ligne)
                        {
                            case "<LAFONTE>":
                                // An out-of-range size becomes the midpoint of 1 and 6, which is
                                // 3.5 as a decimal; ajustefonts casts it to 3. Setting Value also
                                // raises numUDfont_ValueChanged when the value changes.
                                decimal num = decimal.Parse(sr.ReadLine());
                                if (num < numUDfont.Minimum | num > numUDfont.Maximum)
                                {
                                    num = (numUDfont.Maximum + numUDfont.Minimum) / 2;
                                }
                                numUDfont.Value =num;
                                ajustefonts();
                                break;
                            case "<HAUTEUR>":
                                // An out-of-range height becomes (30 + 2) / 2 = 16, that is 160
                                // pixels. Setting numUDhauteur.Value raises
                                // numUDhauteur_ValueChanged, which stores the same value again.
                                hauteurmenu = int.Parse(sr.ReadLine());
                                if (hauteurmenu < numUDhauteur.Minimum | hauteurmenu > numUDhauteur.Maximum)
                                {
                                    hauteurmenu =(int) (numUDhauteur.Maximum + numUDhauteur.Minimum) / 2;
                                }
                                numUDhauteur.Value = hauteurmenu;
                                panelFondMenu.Height = hauteurmenu * 10;
                                panelFondMenu.SendToBack();
                                break;
                            // calculeliste writes this block twice; the second read overwrites the
                            // first with the same value.
                            case "<COULEURFOND>":
                                colCOLFOND = sr.ReadLine();
                                couleurCOLFOND = ColorTranslator.FromHtml(colCOLFOND);
                                break;
                            case "<COULEURTEXTE>":
                                colCOLTEXTE = sr.ReadLine();
                                couleurCOLTEXTE = ColorTranslator.FromHtml(colCOLTEXTE);
                                break;
                            case "<MENUS>":
                                details = new ArrayList();
                                thedetails = new ArrayList();
                                subdetails = new ArrayList();
                               break;
                            // The four lines after <ITEM> are Name, Text, link and target marker,
                            // in the order calculeliste writes them. Children are appended to this
                            // list at each </SUBITEM>, and the list joins details only at </ITEM>.
                            case "<ITEM>":
                                thedetails = new ArrayList();
                                thedetails.Add(sr.ReadLine());
                                thedetails.Add(sr.ReadLine());
                                thedetails.Add(sr.ReadLine());
                                thedetails.Add(sr.ReadLine());
                               break;
                            case "</ITEM>":
                                details.Add(thedetails);
                               break;
                            case "<SUBITEM>":
                                subdetails = new ArrayList();
                                subdetails.Add(sr.ReadLine());
                                subdetails.Add(sr.ReadLine());
                                subdetails.Add(sr.ReadLine());
                                subdetails.Add(sr.ReadLine());
                               break;
                            case "</SUBITEM>":
                                thedetails.Add(subdetails);
                               break;
                            default:
                                break;
                        }
                    }
                }
                unfic = null;
            }
            // The swatches take the loaded colours before the tree and the preview are rebuilt.
            MAJcolors();
            affichelesnodes();
            chargelapage();
        }

        /// <summary>
        /// Commits the link box and the new-page box to the entry whose Name is in labelNom, then
        /// saves, rebuilds the tree and reselects that entry. The flag is cleared first because
        /// selectnode raises AfterSelect, which would otherwise call this method again.
        /// </summary>
        private void MAJdetails()
        {
            modifencours = false;
            for (int i = 0; i < (treeViewMENUS.Nodes.Count); i++)
            {
                TreeNode tn = treeViewMENUS.Nodes[i];
                if (tn.Name == labelNom.Text)
                {
                    // The text box value is stored as it stands as the entry's link.
                    tn.Tag = textBoxURL.Text;
                    if (checkBoxTARGET.Checked)
                    {
                        // "nouvelle page" in ToolTipText is the marker that voirlapageBrowser
                        // turns into target='_blank'. It also shows as the node's tooltip.
                        tn.ToolTipText = "nouvelle page";
                    }
                    else
                    {
                        tn.ToolTipText = "";
                    }
                    break;
                }
                for (int j = 0; j < (tn.Nodes.Count); j++)
                {
                    TreeNode stn = tn.Nodes[j];
                    if (stn.Name == labelNom.Text)
                    {
                        stn.Tag = textBoxURL.Text;
                        if (checkBoxTARGET.Checked)
                        {
                            stn.ToolTipText = "nouvelle page";
                        }
                        else
                        {
                            stn.ToolTipText = "";
                        }
                        break;
                    }
                }

            }
            // Saving goes through the tree. calculeliste flattens it into details, and
            // affichelesnodes rebuilds the tree from that, which drops the selection.
            calculeliste();
            affichelesnodes();
            selectnode(labelNom.Text);
            panelFondMenu.SendToBack();
        }

        /// <summary>
        /// The colour panel shows the background colour, with both of its labels in the text
        /// colour.
        /// </summary>
        private void MAJcolors()
        {
            panelFOND.BackColor = couleurCOLFOND;
            labelTEXTE.ForeColor = couleurCOLTEXTE;
            labelFOND.ForeColor = couleurCOLTEXTE;
        }

        /// <summary>
        /// Inverse of lemenuenarray: clears the tree, recreates every node from details, then
        /// redraws the preview. Any selection and expansion are lost, so callers that need a
        /// selection call selectnode afterwards.
        /// </summary>
        private void affichelesnodes()
        {
            treeViewMENUS.Nodes.Clear();
            for (int i = 0; i< (details.Count); i++)
            {
                ArrayList thedetails =(ArrayList)details[i];
                TreeNode tn = new TreeNode();
                tn.Name = (string)thedetails[0];
                tn.Text = (string)thedetails[1];
                tn.Tag = (string)thedetails[2];
                tn.ToolTipText = (string)thedetails[3];
                if (thedetails.Count>4)
                {
                    for (int j = 4; j < (thedetails.Count); j++)
                    {
                        ArrayList subdetails =(ArrayList)thedetails[j];
                        TreeNode stn = new TreeNode();
                        stn.Name = (string)subdetails[0];
                        stn.Text = (string)subdetails[1];
                        stn.Tag = (string)subdetails[2];
                        stn.ToolTipText = (string)subdetails[3];
                        tn.Nodes.Add(stn);
                    }
                }
                treeViewMENUS.Nodes.Add(tn);
            }
            chargelapage();
        }

        private void textBoxURL_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cleans text for HTML attributes. Null gives an empty string, both kinds of quote become
        /// ’, backslash and pipe become spaces, and "&gt;" becomes "/&gt;". Spaces are shortened in
        /// two passes, so four spaces become one while longer runs may keep two.
        /// </summary>
        private string texteepure(string entree)
        {
            string sortie = entree == null ? "" : entree;
            if (sortie.Length > 0)
            {
                sortie = sortie.Replace("\"", "’");
                sortie = sortie.Replace("'", "’");
                sortie = sortie.Replace("\\", " ");
                sortie = sortie.Replace("|", " ");
                sortie = sortie.Replace(">", "/>");
                sortie = sortie.Replace("   ", " ");
                sortie = sortie.Replace("  ", " ");
            }
            return sortie;
        }

        #endregion

        #region My code
        /// <summary>
        /// A right click clears the selection, so the next added entry goes to the top level. A
        /// left click loads the node's link, its new-page marker and its Name into the edit
        /// controls and marks an edit as pending. The Name goes into the hidden labelNom, which
        /// serves as the key for MAJdetails and selectnode.
        /// </summary>
        private void treeViewMENUS_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeViewMENUS.SelectedNode = null;
                return;
            }
            textBoxURL.Text = e.Node.Tag.ToString();
            labelNom.Text = e.Node.Name;
            if (e.Node.ToolTipText == "nouvelle page")
            {
                checkBoxTARGET.Checked = true;
            }
            else
            {
                checkBoxTARGET.Checked = false;
            }
            modifencours = true;
        }

        /// <summary>
        /// Enter in the link box commits it with MAJdetails.
        /// </summary>
        private void textBoxURL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                MAJdetails();
            }
        }

        /// <summary>
        /// Does nothing when no node is selected. The save runs before the rebuild so details no
        /// longer holds the removed entry.
        /// </summary>
        private void buttonSUPPR_Click(object sender, EventArgs e)
        {
            if (treeViewMENUS.SelectedNode == null)
                return;
            // Removing a top entry removes its children with it.
            treeViewMENUS.SelectedNode.Remove();
            calculeliste();
            affichelesnodes();
        }

        /// <summary>
        /// Moves the selected entry one place up among its siblings. The first one stays where it
        /// is, and entries never change level. Nothing happens when no node is selected.
        /// </summary>
        private void buttonUP_Click(object sender, EventArgs e)
        {
            TreeNode currNode = treeViewMENUS.SelectedNode;
            if (currNode == null)
                return;
            // Children move within their parent's list, top entries within the tree's own list.
            // RemoveAt followed by Insert one place earlier swaps the node with its predecessor,
            // so index 2 goes to 1.
            TreeNode ParentNode = currNode.Parent;
            TreeView treeview = currNode.TreeView;
            if (ParentNode != null)
            {
                int Index = ParentNode.Nodes.IndexOf(currNode);
                if (Index > 0)
                {
                    ParentNode.Nodes.RemoveAt(Index);
                    ParentNode.Nodes.Insert(Index - 1, currNode);
                }
            }
            else if (currNode.TreeView.Nodes.Contains(currNode))
            {
                int Index = treeview.Nodes.IndexOf(currNode);
                if (Index > 0)
                {
                    treeview.Nodes.RemoveAt(Index);
                    treeview.Nodes.Insert(Index - 1, currNode);
                }
            }
            // The new order is saved and the tree rebuilt from it. The entry named in labelNom,
            // which is the last one clicked, is then selected again.
            calculeliste();
            affichelesnodes();
            selectnode(labelNom.Text);
        }

        /// <summary>
        /// Selects the top entry or child whose Name matches; setting SelectedNode raises
        /// AfterSelect. When nothing matches, the selection is left unchanged.
        /// </summary>
        private void selectnode(string lename)
        {
            for (int i = 0; i < (treeViewMENUS.Nodes.Count); i++)
            {
                TreeNode tn = treeViewMENUS.Nodes[i];
                if (tn.Name == lename)
                {
                    treeViewMENUS.SelectedNode = tn;
                    return;
                }
                if (tn.Nodes.Count > 0)
                {
                    for (int j = 0; j < (tn.Nodes.Count); j++)
                    {
                        TreeNode stn = tn.Nodes[j];
                        if (stn.Name == lename)
                        {
                            treeViewMENUS.SelectedNode = stn;
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Mirror of buttonUP_Click. The last sibling stays put; any other swaps with the next one,
        /// so index 1 of 3 goes to 2.
        /// </summary>
        private void buttonDOWN_Click(object sender, EventArgs e)
        {
            TreeNode currNode = treeViewMENUS.SelectedNode;
            if (currNode == null)
                return;
            TreeNode parentNode = currNode.Parent;
            TreeView treeview = currNode.TreeView;
            if (parentNode != null)
            {
                int index = parentNode.Nodes.IndexOf(currNode);
                // Count − 1 is the last index, so only nodes before it move.
                if (index < parentNode.Nodes.Count - 1)
                {
                    parentNode.Nodes.RemoveAt(index);
                    parentNode.Nodes.Insert(index + 1, currNode);
                }
            }
            else if (treeview != null && treeview.Nodes.Contains(currNode))
            {
                int index = treeview.Nodes.IndexOf(currNode);
                if (index < treeview.Nodes.Count - 1)
                {
                    treeview.Nodes.RemoveAt(index);
                    treeview.Nodes.Insert(index + 1, currNode);
                }
            }

            calculeliste();
            affichelesnodes();
            selectnode(labelNom.Text);
        }

        /// <summary>
        /// Enter in the tree commits the pending link edit.
        /// </summary>
        private void treeViewMENUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                 MAJdetails();
            }
        }

        /// <summary>
        /// Fills the style template. &lt;HAUTEUR&gt; is the bar height in pixels, ten times the
        /// stored value: 10 gives "100". "&lt;TAILLE&gt;" is not a prefix of "&lt;TAILLE1&gt;", so
        /// the two replacements do not interfere.
        /// </summary>
        private string calculelestylecss()
        {
            string hauteur=(hauteurmenu * 10).ToString();
            string resulttexte = stylecss;
            resulttexte = resulttexte.Replace("<COLFOND>", colCOLFOND);
            resulttexte = resulttexte.Replace("<COLTEXTE>", colCOLTEXTE);
            resulttexte = resulttexte.Replace("<HAUTEUR>", hauteur);
            resulttexte = resulttexte.Replace("<TAILLE>", taille);
            resulttexte = resulttexte.Replace("<TAILLE1>", taille1);
            return resulttexte;
        }

        /// <summary>
        /// Joins folder and file with a backslash, so "C:\site" and "tmp.html" give
        /// "C:\site\tmp.html".
        /// </summary>
        private string cheminplusfichier(string repert, string fichier)
        {
            string result = "";
            result = repert + "\\" + fichier;
            return result;
        }

        /// <summary>
        /// Overwrites the file with the text in UTF-8.
        /// </summary>
        private void sauverfichiertexte(string source, string adresse)
        {

            StreamWriter unstream = new StreamWriter(adresse, false, Encoding.UTF8);
            unstream.Write(source);
            unstream.Close();
        }

        /// <summary>
        /// Always rewrites menu_fenterel.js and style_fenterel.css in the folder and stores the menu
        /// fragment in amettresouslebody. Only when apercu is true does it write tmp.html and open
        /// it.
        /// </summary>
        private void voirlapageBrowser(bool apercu)
        {
            string thepage = page;
            string thejs = menujs;
            string thesouslebody = souslebody;
            string thelisimple = li_simple;
            string thelisousmenu = li_sousmenu;
            string adr = cheminplusfichier(strDossier, "menu_fenterel.js");
            sauverfichiertexte(thejs, adr);
            string thecss = calculelestylecss();
            adr = cheminplusfichier(strDossier, "style_fenterel.css");
            sauverfichiertexte(thecss, adr);
            string elementsmenu = "";
            string actionli = "";
            // Ids for the <ZZZ> placeholder start at 1001 and grow by one for each top entry and
            // each child. A first entry with two children takes 1001 and its children get 1002 and
            // 1003; a following entry without children gets 1004. Only the simple item template
            // receives the id.
            int compteur = 1000;
            for (int i = 0; i < (details.Count); i++)
            {
                compteur = compteur + 1;
                ArrayList thedetails =(ArrayList)details[i];
                // Entries with children use the submenu template. Its <SOUSMENU> is replaced by
                // the entry's Name and <LESITEMS> by the children's simple items. Entries without
                // children switch to the simple template below.
                actionli = thelisousmenu;
                if (thedetails.Count>4)
                {
                    string sousmenuitems = "";
                    for (int j = 4; j < (thedetails.Count); j++)
                    {
                        compteur = compteur + 1;
                        ArrayList subdetails =(ArrayList)thedetails[j];
                        string cible = "";
                        // The new-page marker becomes a target attribute with a leading space, so
                        // it fits straight after the other attributes or disappears when empty.
                        if ((string)subdetails[3] == "nouvelle page")
                        {
                            cible = " target='_blank'";
                        }
                        sousmenuitems = sousmenuitems +
                                        thelisimple.Replace("<LIEN>", (string)subdetails[2])
                                            .Replace("<TEXTE>", (string)subdetails[1])
                                            .Replace("<TARGET>", cible)
                                            .Replace("<ZZZ>", compteur.ToString()) + "\r\n";
                    }
                    string cible2 = "";
                    if ((string)thedetails[3] == "nouvelle page")
                    {
                        cible2 = " target='_blank'";
                    }
                    actionli = actionli.Replace("<SOUSMENU>", (string)thedetails[0])
                        .Replace("<LIEN>", (string)thedetails[2])
                        .Replace("<TEXTE>", (string)thedetails[1])
                        .Replace("<LESITEMS>", sousmenuitems)
                        .Replace("<TARGET>", cible2);
                }
                else
                {
                    string cible3 = "";
                    if ((string)thedetails[3] == "nouvelle page")
                    {
                        cible3 = " target='_blank'";
                    }
                    actionli = thelisimple;
                    actionli = actionli.Replace("<LIEN>", (string)thedetails[2])
                        .Replace("<TEXTE>", (string)thedetails[1])
                        .Replace("<TARGET>", cible3)
                        .Replace("<ZZZ>", compteur.ToString());
                }
                elementsmenu = elementsmenu + actionli + "\r\n";
            }
            // <NODES> in the body fragment receives all the entries. That fragment is what
            // validation inserts into pages.
            thesouslebody = thesouslebody.Replace("<NODES>", elementsmenu);
            amettresouslebody = thesouslebody;
            thepage = thepage.Replace("<SOUSLEBODY>", thesouslebody);
            // Only the preview page gets the script tag in place of <LESCRIPT>.
            string thepageavecjs = thepage.Replace("<LESCRIPT>", "<script type='text/javascript' src='menu_fenterel.js'></script>");
            thepage = thepage.Replace("<LESCRIPT>", "");
            if (apercu)
            {
                adr = cheminplusfichier(strDossier, "tmp.html");
                sauverfichiertexte(thepageavecjs, adr);
                try
                {
                    // A failure to open a browser is ignored; the generated files have already
                    // been written.
                    Process.Start(adr);
                }
                catch { }
            }
        }

        /// <summary>
        /// Rebuilds the preview from details. The old labels and panelFondMenu are disposed, so a
        /// new panelFondMenu is created each time.
        /// </summary>
        private void chargelapage()
        {
            // Children are disposed from the last index down, since disposing a control removes it
            // from the collection and would shift later indexes.
            for (int i = panelBrowser.Controls.Count - 1; i >= 0; i--)
                panelBrowser.Controls[i].Dispose();
            panelBrowser.Controls.Clear();
            panelBrowser.Refresh();

            panelFondMenu = new System.Windows.Forms.Panel();
            panelFondMenu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelFondMenu.Location = new System.Drawing.Point(0, 0);
            panelFondMenu.Name = "panelFondMenu";
            // The bar is ten times hauteurmenu high, so 10 gives 100 pixels.
            panelFondMenu.Size = new System.Drawing.Size(panelBrowser.Width, hauteurmenu * 10);
            panelFondMenu.TabIndex = 0;
            panelFondMenu.BackColor = couleurCOLFOND;
            panelFondMenu.Visible = true;
            panelFondMenu.Parent = panelBrowser;
            // Used only to measure text when labels are widened below; it is disposed after the
            // loop.
            Graphics g = panelBrowser.CreateGraphics();
            panelFondMenu.BackColor = couleurCOLFOND;
            panelBrowser.ForeColor = couleurCOLTEXTE;
            Label lab, lab2;
            // Top labels run left to right from x = 10, each followed by a 20-pixel gap. A first
            // label 50 pixels wide at 10 puts the next one at 80.
            int postab = 10;
            int marge = 20;
            for (int i = 0; i < (details.Count); i++)
            {
                ArrayList thedetails =(ArrayList)details[i];
                lab = new Label();
                lab.BackColor = couleurCOLFOND;
                lab.ForeColor = couleurCOLTEXTE;
                lab.Font = new System.Drawing.Font("Arial, Helvetica, sans-serif", intTaille);
                lab.AutoSize = true;
                lab.Name = (string)thedetails[0];
                lab.Text = (string)thedetails[1];
                // The tooltip of a top label shows its link.
                toolTip1.SetToolTip(lab, (string)thedetails[2]);
                lab.Visible = true;
                lab.Parent = panelBrowser;
                lab.Left = postab;
                lab.Top = 0;
                if (thedetails.Count>4)
                {
                    string sousmenuitems = "";
                    string nomsubmenu = "";
                    for (int j = 4; j < (thedetails.Count); j++)
                    {
                        ArrayList subdetails=(ArrayList)thedetails[j];
                        // Child texts are stacked one per line. The final "\r\n" is cut off below
                        // by Substring(0, Length − 2).
                        sousmenuitems = sousmenuitems + (string)subdetails[1] + "\r\n";
                        // After the loop this holds the last child's Name.
                        nomsubmenu = (string)subdetails[0];
                    }
                    lab2 = new Label();
                    lab2.BackColor = couleurCOLFOND;
                    lab2.ForeColor = couleurCOLTEXTE;
                    lab2.Font = new System.Drawing.Font("Arial, Helvetica, sans-serif", intTaille1);
                    lab2.AutoSize = true;
                    lab2.Name = nomsubmenu;
                    lab2.Text = sousmenuitems.Substring(0,sousmenuitems.Length-2);
                    lab2.Visible = true;
                    lab2.Parent = panelBrowser;
                    lab2.Left = postab + marge;
                    lab2.Top = lab.Top + lab.Height;
                    // The narrower of the two labels is widened to match: the top label to the
                    // child width + 20, or the child label to the top width − 20. Its height is
                    // then remeasured at that width with MeasureString, plus 10 pixels. Example:
                    // top 60 and children 90 make the top label 110 wide.
                    if (lab2.Width + marge > lab.Width)
                    {
                        lab.AutoSize = false;
                        lab.Width =lab2.Width + marge;
                        lab.Height = (int) g.MeasureString(lab.Text, lab.Font, lab.Width).Height+10;
                    }
                    else
                    {
                        lab2.AutoSize = false;
                        lab2.Width = lab.Width - marge;
                        lab2.Height = (int)g.MeasureString(lab2.Text, lab2.Font, lab2.Width).Height + 10;
                    }
                    lab2.Visible = true;
                    lab2.Parent = panelBrowser;
                    lab2.BringToFront();
                }
                // The next top entry starts after this label's width, possibly widened, plus the
                // gap.
                postab = postab + lab.Width + marge;
            }
            g.Dispose();
            // SendToBack puts the bar behind the labels so they draw over it.
            panelFondMenu.Height = hauteurmenu * 10;
            panelFondMenu.SendToBack();
        }

        /// <summary>
        /// The preview writes tmp.html with the script tag and opens it.
        /// </summary>
        private void buttonVoir_Click(object sender, EventArgs e)
        {
            voirlapageBrowser(true);
        }

        /// <summary>
        /// Opens the colour picker with a fixed set of sixteen custom colours. OK updates the
        /// background colour, its HTML string, the swatch and the preview; Cancel changes nothing.
        /// The stylesheet takes the new colour at its next write.
        /// </summary>
        private void labelFOND_Click(object sender, EventArgs e)
        {
            colorDialog1.AllowFullOpen = true;
            colorDialog1.CustomColors = new int[]
            { 6916092, 15195440, 16107657, 1836924,
              3758726, 12566463, 7526079, 7405793,
              6945974, 241502, 2296476, 5130294,
              3102017, 7324121, 14993507, 11730944
            };
            DialogResult result = colorDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                couleurCOLFOND = colorDialog1.Color;
                colCOLFOND = ColorTranslator.ToHtml(couleurCOLFOND);
                MAJcolors();
                chargelapage();
            }

        }

        /// <summary>
        /// Same steps as labelFOND_Click, applied to the text colour.
        /// </summary>
        private void labelTEXTE_Click(object sender, EventArgs e)
        {
            colorDialog1.AllowFullOpen = true;
            colorDialog1.CustomColors = new int[]
            { 6916092, 15195440, 16107657, 1836924,
              3758726, 12566463, 7526079, 7405793,
              6945974, 241502, 2296476, 5130294,
              3102017, 7324121, 14993507, 11730944
            };
            DialogResult result = colorDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                couleurCOLTEXTE = colorDialog1.Color;
                colCOLTEXTE = ColorTranslator.ToHtml(couleurCOLTEXTE);
                MAJcolors();
                chargelapage();
            }
        }

        /// <summary>
        /// Picks the link target with a file dialog, stores it and commits it at once with
        /// MAJdetails, with no Enter needed.
        /// </summary>
        private void buttonLIEN_Click(object sender, EventArgs e)
        {
            // The filter shows every file type.
            openFileDialog1.Filter = "Fichiers|*.*";
            openFileDialog1.Title = "Choisissez la page";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Replacing the folder path with "." makes links inside the folder relative. For
                // example, folder C:\site and file C:\site\a\b.html give .\a\b.html. Any other page
                // keeps its absolute path, as a file URI such as file:///D:/a.html.
                textBoxURL.Text =
                    new Uri(openFileDialog1.FileName.Replace(strDossier, "."), UriKind.RelativeOrAbsolute).ToString();
                MAJdetails();
            }
        }

        /// <summary>
        /// MouseUp is used rather than a Checked event. treeViewMENUS_NodeMouseClick sets Checked
        /// from code, which raises no MouseUp, so loading an entry does not save it.
        /// </summary>
        private void checkBoxTARGET_MouseUp(object sender, MouseEventArgs e)
        {
            MAJdetails();
        }

        /// <summary>
        /// A double-click resets the link to the "#" placeholder that new entries start with, and
        /// commits it.
        /// </summary>
        private void textBoxURL_DoubleClick(object sender, EventArgs e)
        {
            textBoxURL.Text = "#";
            MAJdetails();    
        }

        private void treeViewMENUS_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts whatever effect the drag source allows, move or copy.
            e.Effect = e.AllowedEffect;
        }

        private void treeViewMENUS_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Déplacer le nœud avec le bouton gauche de la souris
            if (e.Button == MouseButtons.Left)
            {
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
            // Copier le nœud avec le bouton droit de la souris
            else if (e.Button == MouseButtons.Right)
            {
                DoDragDrop(e.Item, DragDropEffects.Copy);
            }
        }

        private void treeViewMENUS_DragDrop(object sender, DragEventArgs e)
        {
            // Déterminer le nœud sous le pointeur
            Point targetPoint = treeViewMENUS.PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = treeViewMENUS.GetNodeAt(targetPoint);

            // Déterminer le nœud en cours de déplacement ou de copie
            TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

            // Vérifier que le nœud en cours de déplacement n'est pas le même que le nœud cible
            // et que le nœud en cours de déplacement n'est pas un ancêtre de ce nœud.
            // The menu keeps the two levels that menu.prjm holds: the drop needs a top entry under
            // the pointer and a dragged entry without children.
            if (targetNode != null && targetNode.Level == 0 && draggedNode.Nodes.Count == 0
                && !draggedNode.Equals(targetNode) && !ContainsNode(draggedNode, targetNode))
            {
                // Déplacer le nœud
                if (e.Effect == DragDropEffects.Move)
                {
                    // The node is removed before it is added, since a node belongs to only one
                    // collection at a time.
                    draggedNode.Remove();
                    targetNode.Nodes.Add(draggedNode);
                }
                // Copier le nœud
                else if (e.Effect == DragDropEffects.Copy)
                {
                    // The copy gets a free Name, as MAJdetails and selectnode find entries by Name.
                    TreeNode copie = (TreeNode)draggedNode.Clone();
                    copie.Name = nomLibreNode();
                    targetNode.Nodes.Add(copie);
                }

                // Expands the target so the dropped child is visible.
                targetNode.Expand();
            }
        }

        /// <summary>
        /// Walks up node2's parents and returns true when node1 is one of its ancestors. For a
        /// child C under A, ContainsNode(A, C) finds A as C's parent and returns true; a top-level
        /// node2 returns false at once.
        /// </summary>
        private bool ContainsNode(TreeNode node1, TreeNode node2)
        {
            // Vérifier si node2 est un enfant direct de node1
            if (node2.Parent == null) return false;
            if (node2.Parent.Equals(node1)) return true;


            // Vérifier recursivement chaque nœud parent
            return ContainsNode(node1, node2.Parent);
        }

        /// <summary>
        /// Setting SelectedNode raises AfterSelect, which commits a pending edit through
        /// MAJdetails.
        /// </summary>
        private void treeViewMENUS_DragOver(object sender, DragEventArgs e)
        {
            // Sélectionner le nœud sous le pointeur lors du déplacement
            Point targetPoint = treeViewMENUS.PointToClient(new Point(e.X, e.Y));
            treeViewMENUS.SelectedNode = treeViewMENUS.GetNodeAt(targetPoint);
        }

        /// <summary>
        /// modifencours holds only between a click and the next commit, so selections made by code
        /// after MAJdetails do not commit again.
        /// </summary>
        private void treeViewMENUS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (modifencours)
                MAJdetails();
        }

        /// <summary>
        /// Stores the new height and resizes the preview bar to ten times it. The stylesheet and
        /// menu.prjm take the new value at their next write.
        /// </summary>
        private void numUDhauteur_ValueChanged(object sender, EventArgs e)
        {
            hauteurmenu = (int)numUDhauteur.Value;
            panelFondMenu.Height = hauteurmenu * 10;
            panelFondMenu.SendToBack();
        }

        /// <summary>
        /// Maps the size setting 1–6 to CSS keywords for top entries (taille) and their children
        /// (taille1), and to point sizes for the preview. Children are always one step smaller: 3
        /// gives medium and small, 12 and 10 points. Other values leave the sizes unchanged.
        /// </summary>
        private void ajustefonts()
        {
            // The cast truncates, so a fractional value such as 3.5 selects case 3.
            switch ((int)numUDfont.Value)
            {
                case 1:
                    taille1 = "xx-small";
                    taille = "x-small";
                    intTaille1 = 6;
                    intTaille = 8;
                    break;
                case 2:
                    taille1 = "x-small";
                    taille = "small";
                    intTaille1 = 8;
                    intTaille = 10;
                    break;
                case 3:
                    taille1 = "small";
                    taille = "medium";
                    intTaille1 = 10;
                    intTaille = 12;
                    break;
                case 4:
                    taille1 = "medium";
                    taille = "large";
                    intTaille1 = 12;
                    intTaille = 14;
                    break;
                case 5:
                    taille1 = "large";
                    taille = "x-large";
                    intTaille1 = 14;
                    intTaille = 18;
                    break;
                case 6:
                    taille1 = "x-large";
                    taille = "xx-large";
                    intTaille1 = 18;
                    intTaille = 24;
                    break;
                default:
                    break;
            }
            chargelapage();

        }

        /// <summary>
        /// Each change of the size setting redraws the preview through ajustefonts.
        /// </summary>
        private void numUDfont_ValueChanged(object sender, EventArgs e)
        {
            ajustefonts();
        }
        #endregion

    }
}
