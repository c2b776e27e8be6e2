using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace TleDataClasses
{
    /// <summary>
    /// Table qui permet d'afficher du texte et des images en utilisant différentes possibilités d'alignement, sur un simple Graphics.
    /// Seuls les briques (cellules) rendues depuis le dernier appel à Render() seront affichées à l'appel du prochain Render().
    /// </summary>
    public class TleInfoTable
    {
        /// <summary>
        /// Permet de connaître la possibilité d'alignement horizontal d'une brique.
        /// Left : gauche, Center : milieu, Right : droite.
        /// </summary>
        public enum TleInfoTableCellHAlign
        {
            /// <summary>
            /// Values are used as indexes into the three-slot nextOrigin array in Draw, so they
            /// must stay 0, 1 and 2 with no gaps.
            /// </summary>
            Left = 0,
            Center,
            Right,
            HALIGN_LEFT = Left, HALIGN_CENTER = Center, HALIGN_RIGHT = Right
        }

        /// <summary>
        /// Permet de connaître la possibilité d'alignement vertical d'une brique.
        /// Top : haut, Center : milieu, Bottom : bas.
        /// </summary>
        public enum TleInfoTableCellVAlign
        {
            /// <summary>
            /// Vertical values only pick a y formula in Draw and are never used as indexes.
            /// </summary>
            Top = 0,
            Center,
            Bottom,
            VALIGN_TOP = Top, VALIGN_MIDDLE = Center, VALIGN_BOTTOM = Bottom
        }

        /// <summary>
        /// Nombre de lignes du tableau
        /// </summary>
        private int m_Rows;

        /// <summary>
        /// Nombre de colonnes du tableau
        /// </summary>
        private int m_Columns;

        /// <summary>
        /// Dimensions et position du tableau
        /// </summary>
        private Rectangle m_TableBounds;

        /// <summary>
        /// Toutes les briques du tableau
        /// </summary>
        private TleInfoTableCell[,] m_Cells;

        /// <summary>
        /// Padding (valeur horizontale, valeur verticale) de chaque briques du tableau
        /// </summary>
        private Point m_Padding;

        /// <summary>
        /// Tous les éléments graphiques précédemment affichés
        /// </summary>
        private List<Rectangle> m_ExtendedZones;

        /// <summary>
        /// Briques du tableau devant être dessiné
        /// </summary>
        private List<TleInfoTableCell> m_RenderList;

        /// <summary>
        /// Créé un tableau contenant différents éléments d'informations affichés à différents alignement sur un simple Graphics.
        /// </summary>
        /// <param name="_rows">Nombre de lignes.</param>
        /// <param name="_columns">Nombre de colonnes.</param>
        /// <param name="_tableBounds">Dimensions et position du tableau par rapport les coordonnées de Graphics courant.</param>
        /// <param name="_padding">Padding (valeur horizontale, valeur verticale) de chaque briques du tableau.</param>
        public TleInfoTable(int _rows, int _columns, Rectangle _tableBounds, Point _padding)
        {
            // Rows and columns must be above zero, or the cell size below divides by zero.
            this.m_Rows = _rows;
            this.m_Columns = _columns;
            this.m_TableBounds = _tableBounds;
            this.m_Padding = _padding;
            this.m_Cells = new TleInfoTableCell[_rows, _columns];

            for (int i = 0; i < _rows; i++)
            {
                for (int j = 0; j < _columns; j++)
                {
                    // Integer division leaves the remainder unused on the right and bottom edges:
                    // a 100-pixel width over 3 columns gives cells 33 wide, covering 99 pixels.
                    int w = this.m_TableBounds.Width / _columns;
                    int h = this.m_TableBounds.Height / _rows;

                    Rectangle originalBounds = new Rectangle(
                        this.m_TableBounds.X + (w * j),
                        this.m_TableBounds.Y + (h * i),
                        w,
                        h);

                    // Cells are built once here and their bounds never change afterwards, so a new
                    // table is needed if the bounds change.
                    this.m_Cells[i, j] = new TleInfoTableCell(i, j, originalBounds, _padding);
                }
            }

            this.m_RenderList = new List<TleInfoTableCell>();
        }

        /// <summary>
        /// Ajouter du texte dans une case.
        /// Les emplacements spécifiés doivent exister dans le tableau.
        /// </summary>
        /// <param name="_row">Ligne du tableau contenant la brique à enrichir.</param>
        /// <param name="_column">Colonne du tableau contenant la brique à enrichir.</param>
        /// <param name="_value">Texte à afficher.</param>
        /// <param name="_stringFont">Police du texte à afficher.</param>
        /// <param name="_stringBrush">Brush à utiliser pour afficher le texte.</param>
        /// <param name="_halign">Alignement du texte à afficher, à l'horizontale.</param>
        /// <param name="_valign">Alignement du texte à afficher, à la verticale.</param>
        public void Add(int _row, int _column, string _value, Font _stringFont, Brush _stringBrush, TleInfoTableCellHAlign _halign, TleInfoTableCellVAlign _valign)
        {
            // Row and column are not range-checked here; an index outside the grid throws from the
            // array access.
            this.m_Cells[_row, _column].Add(_value, _stringFont, _stringBrush, _halign, _valign);

            // Contains stops a cell from being listed twice when several values are added to it.
            if (!this.m_RenderList.Contains(this.m_Cells[_row, _column]))
            {
                this.m_RenderList.Add(this.m_Cells[_row, _column]);
            }
        }

        /// <summary>
        /// Ajouter une image dans une case en conservant ses dimensions.
        /// Les emplacements spécifiés doivent exister dans le tableau.
        /// </summary>
        /// <param name="_row">Ligne du tableau contenant la brique à enrichir.</param>
        /// <param name="_column">Colonne du tableau contenant la brique à enrichir.</param>
        /// <param name="_image">Image à afficher.</param>
        /// <param name="_halign">Alignement de l'image à afficher, à l'horizontale.</param>
        /// <param name="_valign">Alignement de l'image à afficher, à la verticale.</param>
        public void Add(int _row, int _column, Bitmap _image, TleInfoTableCellHAlign _halign, TleInfoTableCellVAlign _valign)
        {
            // Drawing at the image's own size; the cell may still shrink it if it overlaps
            // something drawn earlier.
            this.Add(_row, _column, _image, _image.Size, _halign, _valign);
        }

        /// <summary>
        /// Ajouter une image dans une case en redimmensionnant l'image.
        /// Les emplacements spécifiés doivent exister dans le tableau.
        /// </summary>
        /// <param name="_row">Ligne du tableau contenant la brique à enrichir.</param>
        /// <param name="_column">Colonne du tableau contenant la brique à enrichir.</param>
        /// <param name="_image">Image à afficher.</param>
        /// <param name="_imageSize">Nouvelles dimensions de l'image à afficher.</param>
        /// <param name="_halign">Alignement de l'image à afficher, à l'horizontale.</param>
        /// <param name="_valign">Alignement de l'image à afficher, à la verticale.</param>
        public void Add(int _row, int _column, Bitmap _image, Size _imageSize, TleInfoTableCellHAlign _halign, TleInfoTableCellVAlign _valign)
        {
            // The image is kept by reference and read again at each Render, so it has to stay
            // alive until then.
            this.m_Cells[_row, _column].Add(_image, _imageSize, _halign, _valign);

            if (!this.m_RenderList.Contains(this.m_Cells[_row, _column]))
            {
                this.m_RenderList.Add(this.m_Cells[_row, _column]);
            }
        }

        /// <summary>
        /// Prépare, crée et dessine le tableau sur un Graphics.
        /// Seules les briques du tableau enrichies depuis le dernier appel à Render seront affichées, 
        /// les cases contenues dans le tableau, mais sans contenu, ne seront pas affichées.
        /// </summary>
        /// <param name="_g">Graphics à utiliser pour le dessin.</param>
        public void Render(Graphics _g)
        {
            // The zone list is rebuilt on each call, so overlap checks only see what this Render
            // has drawn.
            if (this.m_ExtendedZones != null)
            {
                this.m_ExtendedZones.Clear();
            }

            this.m_ExtendedZones = new List<Rectangle>();
            // The clip is the table bounds minus padding on every side; anything a cell draws past
            // it is cut off.
            Rectangle r = new Rectangle(
                this.m_TableBounds.X + this.m_Padding.X, 
                this.m_TableBounds.Y + this.m_Padding.Y, 
                this.m_TableBounds.Width - (this.m_Padding.X * 2), 
                this.m_TableBounds.Height - (this.m_Padding.Y * 2));

            // This replaces whatever clip the caller had on the Graphics; that clip is put back
            // once the cells are drawn.
            Region previousClip = _g.Clip;
            _g.SetClip(r);

            // Cells are drawn in row-major order and the zone list is shared, so earlier cells win
            // any overlap and later cells shrink or shorten to fit around them.
            for (int i = 0; i < this.m_Rows; i++)
            {
                for (int j = 0; j < this.m_Columns; j++)
                {
                    // Every cell is visited, but a cell clears its values once drawn, so only
                    // content added since the last Render is drawn.
                    this.m_Cells[i, j].Draw(_g, this.m_ExtendedZones);
                }
            }

            this.m_RenderList.Clear();
            _g.Clip = previousClip;
            previousClip.Dispose();
        }

        /// <summary>
        /// Classe permettant de représenter une case du tableau.
        /// </summary>
        private class TleInfoTableCell
        {
            /// <summary>
            /// Classe servant de container à une chaîne de caractère à dessiner dans une case
            /// </summary>
            private class TleInfoTableCellStringValue
            {
                /// <summary>
                /// Chaîne à dessiner
                /// </summary>
                private string m_Value;

                /// <summary>
                /// Police à utiliser pour le dessin
                /// </summary>
                private Font m_StringFont;

                /// <summary>
                /// Brush à utiliser pour le dessin
                /// </summary>
                private Brush m_StringBrush;

                /// <summary>
                /// Insertion horizontale souhaitée pour la chaîne
                /// </summary>
                private TleInfoTableCellHAlign m_HAlign;

                /// <summary>
                /// Insertion verticale souhaitée pour la chaîne
                /// </summary>
                private TleInfoTableCellVAlign m_VAlign;

                /// <summary>
                /// Chaîne à dessiner
                /// </summary>
                public string Value
                {
                    // Read-only; a cell value cannot change once added.
                    get { return this.m_Value; }
                }

                /// <summary>
                /// Police à utiliser pour le dessin
                /// </summary>
                public Font StringFont
                {
                    get { return this.m_StringFont; }
                }

                /// <summary>
                /// Brush à utiliser pour le dessin
                /// </summary>
                public Brush StringBrush
                {
                    get { return this.m_StringBrush; }
                }

                /// <summary>
                /// Insertion horizontale souhaitée pour la chaîne
                /// </summary>
                public TleInfoTableCellHAlign HAlign
                {
                    get { return this.m_HAlign; }
                }

                /// <summary>
                /// Insertion verticale souhaitée pour la chaîne
                /// </summary>
                public TleInfoTableCellVAlign VAlign
                {
                    get { return this.m_VAlign; }
                }

                /// <summary>
                /// Créer un container pour une chaîne à dessiner sur un Graphics
                /// </summary>
                /// <param name="_value">Chaîne de caractère à dessiner</param>
                /// <param name="_stringFont">Police à utiliser pour le dessin</param>
                /// <param name="_stringBrush">Brush à utiliser pour le dessin</param>
                /// <param name="_halign">Insertion horizontale souhaitée pour la chaîne</param>
                /// <param name="_valign">Insertion verticale souhaitée pour la chaîne</param>
                public TleInfoTableCellStringValue(string _value, Font _stringFont, Brush _stringBrush, TleInfoTableCellHAlign _halign, TleInfoTableCellVAlign _valign)
                {
                    this.m_Value = _value;
                    this.m_StringFont = _stringFont;
                    this.m_StringBrush = _stringBrush;
                    this.m_VAlign = _valign;
                    this.m_HAlign = _halign;
                }
            }

            /// <summary>
            /// Classe servant de container à une image à dessiner dans une case
            /// </summary>
            private class TleInfoTableCellImageValue
            {
                /// <summary>
                /// Image à dessiner
                /// </summary>
                private Bitmap m_Image;

                /// <summary>
                /// Dimensions de dessin
                /// </summary>
                private Size m_ImageSize;

                /// <summary>
                /// Insertion horizontale souhaitée pour l'image
                /// </summary>
                private TleInfoTableCellHAlign m_HAlign;

                /// <summary>
                /// Insertion verticale souhaitée pour l'image
                /// </summary>
                private TleInfoTableCellVAlign m_VAlign;

                /// <summary>
                /// Image à dessiner
                /// </summary>
                public Bitmap Image
                {
                    get { return this.m_Image; }
                }

                /// <summary>
                /// Dimensions de dessin
                /// </summary>
                public Size ImageSize
                {
                    get { return this.m_ImageSize; }
                    // Only the image size is settable; the alignments and the image itself stay
                    // fixed after construction.
                    set { this.m_ImageSize = value; }
                }

                /// <summary>
                /// Insertion horizontale souhaitée pour l'image
                /// </summary>
                public TleInfoTableCellHAlign HAlign
                {
                    get { return this.m_HAlign; }
                }

                /// <summary>
                /// Insertion verticale souhaitée pour l'image
                /// </summary>
                public TleInfoTableCellVAlign VAlign
                {
                    get { return this.m_VAlign; }
                }

                /// <summary>
                /// Créer un container pour une image à dessiner sur un Graphics
                /// </summary>
                /// <param name="_image">Image à dessiner</param>
                /// <param name="_imageSize">Dimensions de dessin de l'image</param>
                /// <param name="_halign">Insertion horizontale souhaitée pour l'image</param>
                /// <param name="_valign">Insertion verticale souhaitée pour l'image</param>
                public TleInfoTableCellImageValue(Bitmap _image, Size _imageSize, TleInfoTableCellHAlign _halign, TleInfoTableCellVAlign _valign)
                {
                    this.m_Image = _image;
                    this.m_ImageSize = _imageSize;
                    this.m_VAlign = _valign;
                    this.m_HAlign = _halign;
                }
            }

            /// <summary>
            /// Ligne de la case
            /// </summary>
            private int m_Row;

            /// <summary>
            /// Colonne de la case
            /// </summary>
            private int m_Column;

            /// <summary>
            /// Toutes les chaînes de caractère à dessiner
            /// </summary>
            private List<TleInfoTableCellStringValue> m_Values;

            /// <summary>
            /// Toutes les images à dessiner
            /// </summary>
            private List<TleInfoTableCellImageValue> m_Images;

            /// <summary>
            /// Dimensions et position de la case
            /// </summary>
            private Rectangle m_OriginalBounds;

            /// <summary>
            /// Padding (valeur horizontale, valeur verticale) de la case
            /// </summary>
            private Point m_Padding;

            /// <summary>
            /// Police à utiliser lors du dessin des chaînes de caractères
            /// </summary>
            private Font font;

            /// <summary>
            /// Hauteur de la chaîne de caractère à utiliser dans la case
            /// </summary>
            private int height;

            /// <summary>
            /// Créer une case pouvant contenir n'importe quelle image et n'importe quelle chaîne de caractère (plusieurs, bien que les dernières ajoutées
            /// seront mises en bas superposées aux précédentes), et surchargeant alors automatiquement les cases adjascentes.
            /// </summary>
            /// <param name="_row">Ligne de la case</param>
            /// <param name="_column">Colonne de la case</param>
            /// <param name="_originalBounds">Dimensions et position de la case</param>
            /// <param name="_padding">Padding (valeur horizontale, valeur verticale) de la case</param>
            public TleInfoTableCell(int _row, int _column, Rectangle _originalBounds, Point _padding)
            {
                // Row and column are stored for reference only; the position comes entirely from
                // the bounds.
                this.m_Row = _row;
                this.m_Column = _column;
                this.m_OriginalBounds = _originalBounds;
                this.m_Padding = _padding;
                // Both lists start empty, so a cell with nothing added draws nothing and adds no
                // zone.
                this.m_Values = new List<TleInfoTableCellStringValue>();
                this.m_Images = new List<TleInfoTableCellImageValue>();
            }

            /// <summary>
            /// Associer un texte, et des propriétés de dessin de ce texte, à la case courante.
            /// </summary>
            /// <param name="_value">Chaîne de caractères à dessiner dans la case courante</param>
            /// <param name="_stringFont">Police à utiliser lors du dessin de la chaîne courante</param>
            /// <param name="_stringBrush">Brush à utiliser lors du dessin de la chaîne courante</param>
            /// <param name="_halign">Insertion horizontale souhaitée lors du dessin de la chaîne courante</param>
            /// <param name="_valign">Insertion verticale souhaitée lors du dessin de la chaîne courante</param>
            public void Add(string _value, Font _stringFont, Brush _stringBrush, TleInfoTableCellHAlign _halign, TleInfoTableCellVAlign _valign)
            {
                // Values are appended and drawn in insertion order, so the first one added takes
                // the free space first.
                TleInfoTableCellStringValue v = new TleInfoTableCellStringValue(_value, _stringFont, _stringBrush, _halign, _valign);

                this.m_Values.Add(v);
            }

            /// <summary>
            /// Associer une image, et des propriétés de dessin de cette image, à la case courante.
            /// </summary>
            /// <param name="_image">Image à dessiner dans la case courante</param>
            /// <param name="_size">Dimensions de dessin de l'image</param>
            /// <param name="_halign">Insertion horizontale souhaitée lors du dessin de l'image courante</param>
            /// <param name="_valign">Insertion verticale souhaitée lors du dessin de l'image courante</param>
            public void Add(Bitmap _image, Size _size, TleInfoTableCellHAlign _halign, TleInfoTableCellVAlign _valign)
            {
                TleInfoTableCellImageValue i = new TleInfoTableCellImageValue(_image, _size, _halign, _valign);
                
                this.m_Images.Add(i);
            }

            /// <summary>
            /// Dessiner les chaînes de caractères, ainsi que les images associées à la case courante, sur un Graphics
            /// puis insérer les zones occupées par ces informations dans une liste de zones occupées sur le Graphics.
            /// </summary>
            /// <param name="_g">Graphics à utiliser pour dessiner</param>
            /// <param name="_extZones">Liste des zones occupées sur le Graphics</param>
            public void Draw(Graphics _g, List<Rectangle> _extZones)
            {
                // x, y and r are declared outside the loops because the final draw uses the values
                // left by the last fitting pass.
                int x = 0;
                int y = 0;
                // One running origin for each horizontal alignment, indexed by the HAlign value.
                // int.MinValue means the origin is not placed yet, so the next value works it out
                // from the cell bounds.
                int[] nextOrigin = new int[3];
                int cx = 0;
                Rectangle r;
                bool overlap = false;
                int nw;
                int nh;
                string drawValue = "";

                // On recupere la font et la height du premier string et on l'applique sur toute la cell
                if (this.m_Values.Count > 0 && this.font != this.m_Values[0].StringFont)
                {
                    this.font = this.m_Values[0].StringFont;
                    this.height = (int)font.Height;
                }
                
                // The origins reset on every Draw, so values in the same cell line up next to each
                // other from the cell edge again each time.
                for (int i = 0; i < nextOrigin.Length; i++)
                {
                    nextOrigin[i] = int.MinValue;
                }

                // D'abord les images, parce dimensions connues à l'avance

                foreach (TleInfoTableCellImageValue civ in this.m_Images)
                {
                    // nw and nh are working copies that shrink while an overlap remains; the
                    // stored ImageSize is left unchanged.
                    Size s = civ.ImageSize;

                    nw = s.Width;
                    nh = civ.ImageSize.Height;
                    // Where this image starts: after the items of the same alignment already drawn,
                    // or int.MinValue when it is the first one.
                    int startOrigin = nextOrigin[(int)civ.HAlign];

                    bool fitIt;
                    do
                    {
                        if (civ.HAlign == TleInfoTableCellHAlign.Left)
                        {
                            if (nextOrigin[(int)civ.HAlign] == int.MinValue)
                            {
                                // Left-aligned items run rightward from the padded left edge, and
                                // cx later moves the origin past the item's width.
                                nextOrigin[(int)civ.HAlign] = this.m_OriginalBounds.X + this.m_Padding.X;
                            }

                            cx = nw;
                        }
                        else if (civ.HAlign == TleInfoTableCellHAlign.Center)
                        {
                            if (nextOrigin[(int)civ.HAlign] == int.MinValue)
                            {
                                // A centred origin is computed from the first item's width only.
                                // Later centred items then follow it on the right rather than
                                // being centred themselves.
                                nextOrigin[(int)civ.HAlign] = this.m_OriginalBounds.X + (this.m_OriginalBounds.Width / 2) - (nw / 2);
                            }

                            cx = nw;
                        }
                        else if (civ.HAlign == TleInfoTableCellHAlign.Right)
                        {
                            if (nextOrigin[(int)civ.HAlign] == int.MinValue)
                            {
                                // Right-aligned items run leftward from the padded right edge. The
                                // origin is moved back by the width before drawing, so cx stays 0.
                                nextOrigin[(int)civ.HAlign] = this.m_OriginalBounds.X + this.m_OriginalBounds.Width - this.m_Padding.X;
                            }

                            nextOrigin[(int)civ.HAlign] -= nw;
                            cx = 0;
                        }

                        if (civ.VAlign == TleInfoTableCellVAlign.Top)
                        {
                            y = this.m_OriginalBounds.Y;
                            y += this.m_Padding.Y;
                        }
                        else if (civ.VAlign == TleInfoTableCellVAlign.Center)
                        {
                            // Centre and bottom positions use the current shrunk height, so a
                            // smaller image is still placed in the middle or at the bottom.
                            y = this.m_OriginalBounds.Y + (this.m_OriginalBounds.Height / 2) - (nh / 2);
                        }
                        else if (civ.VAlign == TleInfoTableCellVAlign.Bottom)
                        {
                            y = this.m_OriginalBounds.Y + this.m_OriginalBounds.Height - nh;
                            y -= this.m_Padding.Y;
                        }

                        x = nextOrigin[(int)civ.HAlign];

                        r = new Rectangle(x, y, nw, nh);

                        // Leaves the loop once shrinking reaches zero. The check below then skips
                        // drawing, so an image that never fits is dropped silently.
                        if (nw <= 0 || nh <= 0)
                        {
                            break;
                        }

                        overlap = false;

                        // An intersection with any earlier zone shrinks the image by 1 pixel each
                        // way and recomputes its position. A 40x30 image that is blocked for 5
                        // tries is drawn at 35x25.
                        foreach (Rectangle trect in _extZones)
                        {
                            if (r.IntersectsWith(trect))
                            {
                                overlap = true;
                                // The origin goes back to where this image started, because the
                                // Right branch has already moved it by the old width; keeping it
                                // would move the next try twice.
                                nextOrigin[(int)civ.HAlign] = startOrigin;
                                nw -= 1;
                                nh -= 1;

                                break;
                            }
                        }

                        fitIt = overlap;
                    }
                    while (fitIt);

                    if (nw > 0 && nh > 0)
                    {
                        Rectangle rs = new Rectangle(0, 0, civ.Image.Width, civ.Image.Height);

                        // The whole source bitmap is scaled into r, so a shrunk image gets smaller
                        // rather than cropped.
                        _g.DrawImage(civ.Image, r, rs, GraphicsUnit.Pixel);
                        _extZones.Add(r);
                    }

                    // This runs even when the image was dropped, and cx holds the last tried
                    // width. A dropped Left or Centre image therefore still moves the origin on.
                    nextOrigin[(int)civ.HAlign] += cx;
                }

                // Ensuite les strings, parce que mesurables grace a des fonctions deja fournies a Graphics

                foreach (TleInfoTableCellStringValue civ in this.m_Values)
                {
                    drawValue = civ.Value;
                    // Where this value starts: after the items of the same alignment already drawn,
                    // or int.MinValue when it is the first one.
                    int startOrigin = nextOrigin[(int)civ.HAlign];

                    do
                    {
                        // Text is measured again after each shortening, since the width changes
                        // with the ellipsis.
                        SizeF s = _g.MeasureString(drawValue, civ.StringFont);

                        if (civ.HAlign == TleInfoTableCellHAlign.Left)
                        {
                            if (nextOrigin[(int)civ.HAlign] == int.MinValue)
                            {
                                nextOrigin[(int)civ.HAlign] = this.m_OriginalBounds.X + this.m_Padding.X;
                            }

                            cx = (int)s.Width;
                        }
                        else if (civ.HAlign == TleInfoTableCellHAlign.Center)
                        {
                            if (nextOrigin[(int)civ.HAlign] == int.MinValue)
                            {
                                nextOrigin[(int)civ.HAlign] = this.m_OriginalBounds.X + (this.m_OriginalBounds.Width / 2) - ((int)s.Width / 2);
                            }

                            cx = (int)s.Width;
                        }
                        else if (civ.HAlign == TleInfoTableCellHAlign.Right)
                        {
                            if (nextOrigin[(int)civ.HAlign] == int.MinValue)
                            {
                                nextOrigin[(int)civ.HAlign] = this.m_OriginalBounds.X + this.m_OriginalBounds.Width - this.m_Padding.X;
                            }

                            nextOrigin[(int)civ.HAlign] -= (int)s.Width;
                            cx = 0;
                        }

                        if (civ.VAlign == TleInfoTableCellVAlign.Top)
                        {
                            y = this.m_OriginalBounds.Y;
                            y += this.m_Padding.Y;
                        }
                        else if (civ.VAlign == TleInfoTableCellVAlign.Center)
                        {
                            // Vertical placement uses the font height, but the overlap rectangle
                            // uses the measured height, which can differ.
                            y = this.m_OriginalBounds.Y + (this.m_OriginalBounds.Height / 2) - (civ.StringFont.Height / 2);
                        }
                        else if (civ.VAlign == TleInfoTableCellVAlign.Bottom)
                        {
                            y = this.m_OriginalBounds.Y + this.m_OriginalBounds.Height - civ.StringFont.Height;
                            y -= this.m_Padding.Y;
                        }

                        x = nextOrigin[(int)civ.HAlign];

                        r = new Rectangle(x, y, (int)s.Width, (int)s.Height);

                        // An empty string ends the loop without drawing. This is also where a
                        // fully shortened value ends up.
                        if (drawValue.Length < 1)
                        {
                            break;
                        }

                        overlap = false;

                        foreach (Rectangle trect in _extZones)
                        {
                            if (r.IntersectsWith(trect))
                            {
                                overlap = true;
                                // Each try removes 4 characters and adds "..." back, so one
                                // character is lost per try. For "ABCDEFGH" the steps are
                                // "ABCD..." (7), then "ABC..." (6), then "AB..." (5).
                                if (drawValue.Length > 3)
                                {
                                    drawValue = drawValue.Substring(0, drawValue.Length - 4);
                                    drawValue += "...";
                                }
                                else
                                {
                                    // Strings of 3 characters or fewer, ellipsis included, are
                                    // emptied instead, so a string never shortens to just "...".
                                    drawValue = "";
                                }

                                // The origin goes back to where this value started, so a later value
                                // keeps its place after the earlier ones of the same alignment.
                                nextOrigin[(int)civ.HAlign] = startOrigin;

                                break;
                            }
                        }
                    }
                    while (overlap);

                    if (drawValue.Length > 0)
                    {
                        // x and y come from the last try. Only the final, fitting rectangle is
                        // recorded as taken.
                        _g.DrawString(drawValue, civ.StringFont, civ.StringBrush, x, y);
                        _extZones.Add(r);
                    }

                    nextOrigin[(int)civ.HAlign] += cx;
                }

                // Drawn content is dropped, so only what is added before the next Render is drawn.
                this.m_Values.Clear();
                this.m_Images.Clear();
            }
        }
    }
}
