/*
 * Models a table header as rows of columns and computes its geometry from per-row heights and
 * per-column widths. Both lists start unassigned, so callers must set wiersze and each row's
 * kolumny before using any measurement.
 */
using System.Collections.Generic;
using System.Windows.Forms;

internal class TabelaNaglowek
{
    public class Wiersz
    {
        public List<Kolumna> kolumny;

        /// <summary>
        /// Row width is the sum of its columns' widths.
        /// </summary>
        public int Szerokosc_wiersza
        {
            get {
                int szerokosc = 0; 
                foreach (Kolumna k in kolumny)
                {
                    szerokosc = szerokosc + k.width;
                }
                return szerokosc;
            }
        }

        /// <summary>
        /// Every row defaults to a height of 10.
        /// </summary>
        public int Wysokosc_wiersza = 10;

        public class Kolumna
        {
            public int width;
            public int hspan;
            public int vspan;
            public bool pionowo;
            public string symbol = "";
            public string opis = "";
            public string name = "";
            public string db_value = "";
            public float fontSize = 12f;
        }
    }

    public List<Wiersz> wiersze;

    public List<int> szerokosci_kolumn;

    /// <summary>
    /// The top of a row is the sum of the heights above it; with heights 10, 10, 20, row 2 gives
    /// 20. An index at or past the row count returns 0.
    /// </summary>
    public int DajPozycjeTop(int numerwiersza)
    {
        int top = 0;
        if (numerwiersza < wiersze.Count)
        {
            for (int i = 0; i < numerwiersza; i++)
            {
                top = top + wiersze[i].Wysokosc_wiersza;
            }
        }

        return top;
    }

    /// <summary>
    /// hspan is the number of rows a cell covers, clipped at the last row. With heights 10, 10, 20,
    /// row 0 with hspan 2 gives 20 and row 1 with hspan 5 gives 30. A non-positive hspan gives 0,
    /// and a row index past the end throws from the list indexer.
    /// </summary>
    public int DajWysokoscKolumny(int hspan, int numer_wiersza)
    {
        int wysokosc = 0;
        if (hspan <= 0)
        {
            return 0;
        }
        if (hspan == 1 || numer_wiersza > (wiersze.Count -2) )
        {
            return wiersze[numer_wiersza].Wysokosc_wiersza;
        }
        int n;
        if ((numer_wiersza + hspan) <= wiersze.Count)
        {
            n = numer_wiersza + hspan;
        }
        else
        {
            n = wiersze.Count;
        }
        for (int i = numer_wiersza; i < n; i++)
        {
            wysokosc = wysokosc + wiersze[i].Wysokosc_wiersza;
        }
        return wysokosc;
    }

    public int Wysokosc
    {
        get
        {
            int wysokosc = 0;
            foreach (Wiersz wiersz in wiersze)
            {
                wysokosc = wysokosc + wiersz.Wysokosc_wiersza;
            }
            return wysokosc;
        }
    }    
    
    /// <summary>
    /// Table width is that of the widest row, not a sum, and is 0 when there are no rows.
    /// </summary>
    public int Szerokosc
    {
        get
        {
            int szerokosc = 0;
            foreach (Wiersz wiersz in wiersze)
            {
                int szer = wiersz.Szerokosc_wiersza;
                if (szer > szerokosc)
                {
                    szerokosc = szer;
                }
            }
            return szerokosc;
        }
    }
}
