/*
 * Maps one row of AASEMENT_I, keyed by ASM_NUM, to an IAaseMentionManuscrite with a number, a
 * title and a text. GetAaseMentionManuscrite opens a row by its key and gives null when the open
 * fails. The copy constructor, CopyFrom and Clone duplicate the three fields. Equals treats two
 * items as equal when all three fields match.
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class AaseMentionManuscriteRalbenex : DatabaseItem, IAaseMentionManuscrite
    {
        private decimal _asm_num;
        private string _asm_titre;
        private string _asm_texte;
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "ASM_NUM");
            DB_Decimal(fex, "ASM_NUM", ref _asm_num);
            DB_String(fex, "ASM_TITRE", ref _asm_titre, 240, true);
            DB_String(fex, "ASM_TEXTE", ref _asm_texte, 240, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "AASEMENT_I";
        }

        public AaseMentionManuscriteRalbenex()
            : base(WinnotDB.Connection)
        {
        }
        /// <summary>
        /// Open receives the ASM_NUM value declared as primary key in DBExchange.
        /// </summary>
        public static AaseMentionManuscriteRalbenex GetAaseMentionManuscrite(decimal num)
        {
            AaseMentionManuscriteRalbenex item = new AaseMentionManuscriteRalbenex();
            if (item.Open(num))
                return item;
            else
                return null;
        }
        public decimal Numero
        {
            get
            {
                return _asm_num;
            }
            set
            {
                if (_asm_num != value)
                {
                    _asm_num = value;
                    this.NotifyPropertyChanged("Numero");
                }
            }
        }
        public string Titre
        {
            get
            {
                return _asm_titre;
            }
            set
            {
                if (_asm_titre != value)
                {
                    _asm_titre = value;
                    this.NotifyPropertyChanged("Titre");
                }
            }
        }
        public string Texte
        {
            get
            {
                return _asm_texte;
            }
            set
            {
                if (_asm_texte != value)
                {
                    _asm_texte = value;
                    this.NotifyPropertyChanged("Texte");
                }
            }
        }

        public AaseMentionManuscriteRalbenex(AaseMentionManuscriteRalbenex src) : base(WinnotDB.Connection)
        {
            CopyFrom(src);
        }

        /// <summary>
        /// Writes the fields directly, bypassing the setters, so no property-changed notification
        /// is raised for the copied values.
        /// </summary>
        public void CopyFrom(AaseMentionManuscriteRalbenex src)
        {
            _asm_num = src._asm_num;
            _asm_titre = src._asm_titre;
            _asm_texte = src._asm_texte;
        }

        public object Clone()
        {
            return new AaseMentionManuscriteRalbenex(this);
        }

        public override bool Equals(object obj)
        {
            AaseMentionManuscriteRalbenex tmp = obj as AaseMentionManuscriteRalbenex;
            if (tmp == null)
                return false;
            // string.Equals compares ordinally and treats two nulls as equal, so two items with
            // the same number and null title and text compare equal.
            return Numero.Equals(tmp.Numero) && string.Equals(Texte, tmp.Texte) && string.Equals(Titre, tmp.Titre);
        }
    }
}
