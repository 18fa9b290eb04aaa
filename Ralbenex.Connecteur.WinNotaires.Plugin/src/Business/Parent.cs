/*
 * Describes a parent by identifier, name and type. It can link to its own parent through
 * RecursiveParent, so parents can be chained upward.
 */
using Ralbenex.Connecteur.Plugin.Core;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    public class Parent : IBaseObject, IParent
    {
        public string Identifiant { get; private set; }

        public string Nom { get; private set; }

        public TypeParent TypeParent { get; private set; }

        public IParent RecursiveParent { get; private set; }

        /// <summary>
        /// Leaves every property at its default: null strings, no parent and the default
        /// TypeParent.
        /// </summary>
        public Parent() {  }

        public Parent(string identifiant, string nom, TypeParent typeParent, IParent parent = null)
        {
            Identifiant = identifiant;
            Nom = nom;
            TypeParent = typeParent;
            RecursiveParent = parent;
        }

        /// <summary>
        /// Renvoit l’intitulé du parent.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // TypeParent is written through its ToString, so an enum value shows as its member
            // name.
            return string.Format("{0} {1} {2}", Identifiant, Nom, TypeParent);
        }
    }
}
