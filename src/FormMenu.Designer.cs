using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MenuPerso.Properties;

namespace MenuPerso
{
    partial class FormMenu
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private ArrayList fichiersNEW;
        private ArrayList fichiers;
        private ArrayList detailsNEW;
        private ArrayList details;
        private List<string> filez;
        private TreeView treeViewMENUS;
        private Button buttonPLUS;
        private Button buttonSUPPR;
        private Button buttonUP;
        private Button buttonDOWN;
        private Button buttonValider;
        private FolderBrowserDialog folderBrowserDialog1;
        private Button buttonDossier;
        private Label labelNom;
        private TextBox textBoxURL;
        private Button buttonVoir;
        private ColorDialog colorDialog1;
        private Panel panelFOND;
        private Label labelFOND;
        private Label labelTEXTE;
        private Button buttonLIEN;
        private OpenFileDialog openFileDialog1;
        private CheckBox checkBoxTARGET;
        private ToolTip toolTip1;
        private Panel panelBrowser;
        private Panel panelFondMenu;
        private NumericUpDown numUDhauteur;
        private CheckBox checkBoxVERIF;
        private NumericUpDown numUDfont;
        private Label label1;
        private Label label2;


        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMenu));
            this.treeViewMENUS = new System.Windows.Forms.TreeView();
            this.buttonPLUS = new System.Windows.Forms.Button();
            this.buttonSUPPR = new System.Windows.Forms.Button();
            this.buttonUP = new System.Windows.Forms.Button();
            this.buttonDOWN = new System.Windows.Forms.Button();
            this.buttonValider = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonDossier = new System.Windows.Forms.Button();
            this.labelNom = new System.Windows.Forms.Label();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.buttonVoir = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panelFOND = new System.Windows.Forms.Panel();
            this.labelFOND = new System.Windows.Forms.Label();
            this.labelTEXTE = new System.Windows.Forms.Label();
            this.buttonLIEN = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxTARGET = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelBrowser = new System.Windows.Forms.Panel();
            this.panelFondMenu = new System.Windows.Forms.Panel();
            this.numUDhauteur = new System.Windows.Forms.NumericUpDown();
            this.checkBoxVERIF = new System.Windows.Forms.CheckBox();
            this.numUDfont = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelFOND.SuspendLayout();
            this.panelBrowser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDhauteur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDfont)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewMENUS
            // 
            this.treeViewMENUS.AllowDrop = true;
            this.treeViewMENUS.HideSelection = false;
            this.treeViewMENUS.LabelEdit = true;
            this.treeViewMENUS.Location = new System.Drawing.Point(23, 287);
            this.treeViewMENUS.Name = "treeViewMENUS";
            this.treeViewMENUS.ShowNodeToolTips = true;
            this.treeViewMENUS.Size = new System.Drawing.Size(221, 205);
            this.treeViewMENUS.TabIndex = 0;
            this.treeViewMENUS.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewMENUS_ItemDrag);
            this.treeViewMENUS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMENUS_AfterSelect);
            this.treeViewMENUS.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMENUS_NodeMouseClick);
            this.treeViewMENUS.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewMENUS_DragDrop);
            this.treeViewMENUS.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewMENUS_DragEnter);
            this.treeViewMENUS.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewMENUS_DragOver);
            this.treeViewMENUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeViewMENUS_KeyPress);
            // 
            // buttonPLUS
            // 
            this.buttonPLUS.BackgroundImage = global::MenuPerso.Properties.Resources.plus;
            this.buttonPLUS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPLUS.Location = new System.Drawing.Point(23, 500);
            this.buttonPLUS.Name = "buttonPLUS";
            this.buttonPLUS.Size = new System.Drawing.Size(40, 40);
            this.buttonPLUS.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonPLUS, "Ajouter un élément");
            this.buttonPLUS.UseVisualStyleBackColor = true;
            this.buttonPLUS.Click += new System.EventHandler(this.buttonPLUS_Click);
            // 
            // buttonSUPPR
            // 
            this.buttonSUPPR.BackgroundImage = global::MenuPerso.Properties.Resources.moins;
            this.buttonSUPPR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSUPPR.Location = new System.Drawing.Point(83, 500);
            this.buttonSUPPR.Name = "buttonSUPPR";
            this.buttonSUPPR.Size = new System.Drawing.Size(40, 40);
            this.buttonSUPPR.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonSUPPR, "Supprimer l\'élément sélectionné");
            this.buttonSUPPR.UseVisualStyleBackColor = true;
            this.buttonSUPPR.Click += new System.EventHandler(this.buttonSUPPR_Click);
            // 
            // buttonUP
            // 
            this.buttonUP.BackgroundImage = global::MenuPerso.Properties.Resources.up;
            this.buttonUP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonUP.Location = new System.Drawing.Point(143, 500);
            this.buttonUP.Name = "buttonUP";
            this.buttonUP.Size = new System.Drawing.Size(40, 40);
            this.buttonUP.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonUP, "Monter");
            this.buttonUP.UseVisualStyleBackColor = true;
            this.buttonUP.Click += new System.EventHandler(this.buttonUP_Click);
            // 
            // buttonDOWN
            // 
            this.buttonDOWN.BackgroundImage = global::MenuPerso.Properties.Resources.down;
            this.buttonDOWN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDOWN.Location = new System.Drawing.Point(203, 500);
            this.buttonDOWN.Name = "buttonDOWN";
            this.buttonDOWN.Size = new System.Drawing.Size(40, 40);
            this.buttonDOWN.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonDOWN, "Descendre");
            this.buttonDOWN.UseVisualStyleBackColor = true;
            this.buttonDOWN.Click += new System.EventHandler(this.buttonDOWN_Click);
            // 
            // buttonValider
            // 
            this.buttonValider.BackgroundImage = global::MenuPerso.Properties.Resources.valider;
            this.buttonValider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonValider.Location = new System.Drawing.Point(859, 447);
            this.buttonValider.Name = "buttonValider";
            this.buttonValider.Size = new System.Drawing.Size(72, 72);
            this.buttonValider.TabIndex = 5;
            this.toolTip1.SetToolTip(this.buttonValider, "Valider et générer");
            this.buttonValider.UseVisualStyleBackColor = true;
            this.buttonValider.Click += new System.EventHandler(this.buttonValider_Click);
            // 
            // buttonDossier
            // 
            this.buttonDossier.BackgroundImage = global::MenuPerso.Properties.Resources.dossier;
            this.buttonDossier.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDossier.Location = new System.Drawing.Point(859, 367);
            this.buttonDossier.Name = "buttonDossier";
            this.buttonDossier.Size = new System.Drawing.Size(72, 72);
            this.buttonDossier.TabIndex = 6;
            this.toolTip1.SetToolTip(this.buttonDossier, "Choisir le dossier racine");
            this.buttonDossier.UseVisualStyleBackColor = true;
            this.buttonDossier.Click += new System.EventHandler(this.buttonDossier_Click);
            // 
            // labelNom
            // 
            this.labelNom.AutoSize = true;
            this.labelNom.Location = new System.Drawing.Point(283, 333);
            this.labelNom.Name = "labelNom";
            this.labelNom.Size = new System.Drawing.Size(31, 13);
            this.labelNom.TabIndex = 7;
            this.labelNom.Text = "node";
            this.labelNom.Visible = false;
            // 
            // textBoxURL
            // 
            this.textBoxURL.Location = new System.Drawing.Point(250, 376);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(195, 20);
            this.textBoxURL.TabIndex = 9;
            this.toolTip1.SetToolTip(this.textBoxURL, "Double-cliquer pour supprimer le lien");
            this.textBoxURL.DoubleClick += new System.EventHandler(this.textBoxURL_DoubleClick);
            this.textBoxURL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxURL_KeyPress);
            // 
            // buttonVoir
            // 
            this.buttonVoir.BackgroundImage = global::MenuPerso.Properties.Resources.voir;
            this.buttonVoir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonVoir.Location = new System.Drawing.Point(859, 287);
            this.buttonVoir.Name = "buttonVoir";
            this.buttonVoir.Size = new System.Drawing.Size(72, 72);
            this.buttonVoir.TabIndex = 11;
            this.toolTip1.SetToolTip(this.buttonVoir, "Voir un aperçu du résultat du menu dans votre navigateur.");
            this.buttonVoir.UseVisualStyleBackColor = true;
            this.buttonVoir.Click += new System.EventHandler(this.buttonVoir_Click);
            // 
            // panelFOND
            // 
            this.panelFOND.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFOND.Controls.Add(this.labelFOND);
            this.panelFOND.Controls.Add(this.labelTEXTE);
            this.panelFOND.Location = new System.Drawing.Point(513, 287);
            this.panelFOND.Name = "panelFOND";
            this.panelFOND.Size = new System.Drawing.Size(298, 215);
            this.panelFOND.TabIndex = 12;
            this.panelFOND.Click += new System.EventHandler(this.labelFOND_Click);
            // 
            // labelFOND
            // 
            this.labelFOND.BackColor = System.Drawing.Color.Transparent;
            this.labelFOND.Location = new System.Drawing.Point(79, 32);
            this.labelFOND.Name = "labelFOND";
            this.labelFOND.Size = new System.Drawing.Size(137, 35);
            this.labelFOND.TabIndex = 1;
            this.labelFOND.Text = "FOND";
            this.labelFOND.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelFOND, "Choiri la couleur d\'arrière-plan du menu");
            this.labelFOND.Click += new System.EventHandler(this.labelFOND_Click);
            // 
            // labelTEXTE
            // 
            this.labelTEXTE.Location = new System.Drawing.Point(79, 143);
            this.labelTEXTE.Name = "labelTEXTE";
            this.labelTEXTE.Size = new System.Drawing.Size(137, 35);
            this.labelTEXTE.TabIndex = 0;
            this.labelTEXTE.Text = "TEXTE";
            this.labelTEXTE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelTEXTE, "Choiri la couleur du texte du menu");
            this.labelTEXTE.Click += new System.EventHandler(this.labelTEXTE_Click);
            // 
            // buttonLIEN
            // 
            this.buttonLIEN.BackgroundImage = global::MenuPerso.Properties.Resources.lien;
            this.buttonLIEN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonLIEN.Location = new System.Drawing.Point(451, 367);
            this.buttonLIEN.Name = "buttonLIEN";
            this.buttonLIEN.Size = new System.Drawing.Size(38, 41);
            this.buttonLIEN.TabIndex = 13;
            this.toolTip1.SetToolTip(this.buttonLIEN, "Rechercher le fichier de destination");
            this.buttonLIEN.UseVisualStyleBackColor = true;
            this.buttonLIEN.Click += new System.EventHandler(this.buttonLIEN_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // checkBoxTARGET
            // 
            this.checkBoxTARGET.Location = new System.Drawing.Point(268, 414);
            this.checkBoxTARGET.Name = "checkBoxTARGET";
            this.checkBoxTARGET.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxTARGET.Size = new System.Drawing.Size(221, 34);
            this.checkBoxTARGET.TabIndex = 14;
            this.checkBoxTARGET.Text = "Ouvrir ce lien dans une nouvelle page.";
            this.toolTip1.SetToolTip(this.checkBoxTARGET, "Forcer l\'ouverture du lien dans une nouvelle page.\r\nCeci est obligatoire pour les" +
                    " liens ne figurant pas\r\ndans le dossier racine du site.");
            this.checkBoxTARGET.UseVisualStyleBackColor = true;
            this.checkBoxTARGET.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxTARGET_MouseUp);
            // 
            // panelBrowser
            // 
            this.panelBrowser.AutoScroll = true;
            this.panelBrowser.BackColor = System.Drawing.Color.Gainsboro;
            this.panelBrowser.Controls.Add(this.panelFondMenu);
            this.panelBrowser.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBrowser.Location = new System.Drawing.Point(0, 0);
            this.panelBrowser.Name = "panelBrowser";
            this.panelBrowser.Size = new System.Drawing.Size(970, 281);
            this.panelBrowser.TabIndex = 15;
            // 
            // panelFondMenu
            // 
            this.panelFondMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFondMenu.Location = new System.Drawing.Point(0, 0);
            this.panelFondMenu.Name = "panelFondMenu";
            this.panelFondMenu.Size = new System.Drawing.Size(970, 33);
            this.panelFondMenu.TabIndex = 0;
            // 
            // numUDhauteur
            // 
            this.numUDhauteur.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numUDhauteur.Location = new System.Drawing.Point(340, 287);
            this.numUDhauteur.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUDhauteur.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUDhauteur.Name = "numUDhauteur";
            this.numUDhauteur.Size = new System.Drawing.Size(18, 32);
            this.numUDhauteur.TabIndex = 16;
            this.numUDhauteur.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUDhauteur.ValueChanged += new System.EventHandler(this.numUDhauteur_ValueChanged);
            // 
            // checkBoxVERIF
            // 
            this.checkBoxVERIF.AutoSize = true;
            this.checkBoxVERIF.Location = new System.Drawing.Point(657, 525);
            this.checkBoxVERIF.Name = "checkBoxVERIF";
            this.checkBoxVERIF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxVERIF.Size = new System.Drawing.Size(274, 17);
            this.checkBoxVERIF.TabIndex = 17;
            this.checkBoxVERIF.Text = "Visionner chaque fichier HTML avant enregistrement";
            this.checkBoxVERIF.UseVisualStyleBackColor = true;
            // 
            // numUDfont
            // 
            this.numUDfont.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numUDfont.Location = new System.Drawing.Point(471, 287);
            this.numUDfont.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numUDfont.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDfont.Name = "numUDfont";
            this.numUDfont.Size = new System.Drawing.Size(18, 32);
            this.numUDfont.TabIndex = 18;
            this.numUDfont.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDfont.ValueChanged += new System.EventHandler(this.numUDfont_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(257, 289);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 26);
            this.label1.TabIndex = 19;
            this.label1.Text = "Hauteur de la\r\nbarre de menu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(397, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 26);
            this.label2.TabIndex = 20;
            this.label2.Text = "Taille du texte\r\ndu menu";
            // 
            // FormMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(970, 547);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numUDfont);
            this.Controls.Add(this.checkBoxVERIF);
            this.Controls.Add(this.numUDhauteur);
            this.Controls.Add(this.panelBrowser);
            this.Controls.Add(this.checkBoxTARGET);
            this.Controls.Add(this.buttonLIEN);
            this.Controls.Add(this.panelFOND);
            this.Controls.Add(this.buttonVoir);
            this.Controls.Add(this.textBoxURL);
            this.Controls.Add(this.labelNom);
            this.Controls.Add(this.buttonDossier);
            this.Controls.Add(this.buttonValider);
            this.Controls.Add(this.buttonDOWN);
            this.Controls.Add(this.buttonUP);
            this.Controls.Add(this.buttonSUPPR);
            this.Controls.Add(this.buttonPLUS);
            this.Controls.Add(this.treeViewMENUS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(20, 50);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Création de mon menu perso";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panelFOND.ResumeLayout(false);
            this.panelBrowser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUDhauteur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDfont)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion




        private static string MesDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);



    }
}
