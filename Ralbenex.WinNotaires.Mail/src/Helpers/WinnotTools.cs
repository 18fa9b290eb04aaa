using Ralbenex.WinNotaires.Mail.Data;

namespace Ralbenex.WinNotaires.Mail.Helpers
{
    public static class WinnotTools
    {
        public enum NomObjet
        {
            Client = 1,
            Message = 42,
            MessagePiece = 43,
            MessageDest = 44
        }

        public static int GetID(NomObjet myObj)
        {
            Numero test = Numero.GetNumero(myObj);

            if ((object)test == null)
            {
                Numero baseNum = Numero.GetNumero(NomObjet.Client);
                // The seed is the Client counter rounded down to a million, then raised by a million:
                // 3456789 gives 4000000. If there is no Client counter, the seed is 1000000.
                int baseInt = (int)((object)baseNum == null ? 0M : baseNum.Num / 1000000M) * 1000000 + 1000000;
                // On essaie 100 fois
                for (int i = 0; ((object)test == null) && (i++ < 100); test = Numero.GetNumero(myObj))
                {
                    new Numero() { Num = baseInt }.Save();
                }
            }
            if ((object)test != null)
            {
                // Returns the incremented value, so the first ID after seeding is seed + 1.
                // Returns 0 if the counter still can't be read after 100 attempts.
                test.Num++;
                int num = (int)test.Num;
                test.Save();
                return num;
            }
            else return 0;
        }
    }
}
