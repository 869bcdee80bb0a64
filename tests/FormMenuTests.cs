using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
        private FormMenu form;
        private string dossier;

        [SetUp]
        public void Ouvre()
        {
            dossier = Path.Combine(Path.GetTempPath(), "menuperso-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dossier);
            form = Nouvelle();
        }

        [TearDown]
        public void Ferme()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Close();
            Directory.Delete(dossier, true);
        }

        #region Outils

        private static FormMenu Nouvelle()
        {
            FormMenu f = new FormMenu();
            f.Show();
            Application.DoEvents();
            return f;
        }

        private static object Champ(FormMenu f, string nom)
        {
            return typeof(FormMenu).GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        private static TreeView Arbre(FormMenu f)
        {
            return (TreeView)Champ(f, "treeViewMENUS");
        }

        #endregion

        [Test]
        public void Demarrage()
        {
            Assert.AreEqual("Création de mon menu perso", form.Text);
            foreach (string modele in new[] { "li_simple", "li_sousmenu", "souslebody", "stylecss", "menujs", "page" })
                Assert.IsNotEmpty((string)Champ(form, modele), modele);
            foreach (string bouton in new[] { "buttonPLUS", "buttonSUPPR", "buttonUP", "buttonDOWN", "buttonValider", "buttonDossier", "buttonVoir", "buttonLIEN" })
                Assert.IsNotNull(((Button)Champ(form, bouton)).BackgroundImage, bouton);
            Assert.IsNotNull(form.Icon);
            Assert.AreEqual(0, Arbre(form).Nodes.Count);
        }
    }
}
