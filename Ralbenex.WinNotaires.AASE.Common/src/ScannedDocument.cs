/*
 * Holds a scanned document's name, title and added date, fixed at construction, plus a flag that
 * callers may change afterwards.
 */
namespace Ralbenex.WinNotaires.AASE.Common
{
    using System;

    public class ScannedDocument
    {
        private readonly string _name;
        private readonly string _title;
        private readonly DateTime _dateAjout; 
        /// <summary>
        /// Leaves all fields at their defaults (null strings, DateTime.MinValue, false) and is
        /// callable only from inside the class.
        /// </summary>
        private ScannedDocument() { }

        public ScannedDocument(string name, string title, DateTime dateAjout, bool vu)
        {
            this._name = name;
            this._title = title;
            this._dateAjout = dateAjout;
            Vu = vu;
        }

        public string Name
        {
            get { return this._name; }
        }

        public string Title
        {
            get { return _title; }
        }

        public DateTime DateAjout
        {
            get { return this._dateAjout; }
        }

        /// <summary>
        /// Unlike the other three properties, this one stays writable after construction.
        /// </summary>
        public bool Vu { get; set; }
    }
}
