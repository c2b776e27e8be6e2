/*
 * Names image slots as bit values: the single bits 1 to 128 combine side, opened and selected
 * states, so Left is 15 = 1|2|4|8, Opened is 51 = 1|2|16|32 and Selected is 85 = 1|4|16|64, while
 * Checked to Unchecked take the separate values 241 to 246.
 */
namespace LorviDor
{
    public enum ImageIndiceType
    {
        
        Left = 15 ,
        Right = 240 , 
        Opened = 51 , 
        NotOpened = 204 , 
        Selected = 85 , 
        NotSelected = 170 , 
        LeftOpenedSelected = 1 ,
        LeftOpenedNotSelected = 2 , 
        LeftOpened = 3 , 
        LeftNotOpenedSelected = 4 , 
        LeftNotOpenedNotSelected = 8 , 
        LeftNotOpened = 12 , 
        RightOpenedSelected = 16 , 
        RightOpenedNotSelected = 32 , 
        RightOpened = 48 , 
        RightNotOpenedSelected = 64 ,
        RightNotOpenedNotSelected = 128 , 
        RightNotOpened = 192,
        Checked = 241,
        NodeImage = 242,
        OverlayImage = 243,
        TypeNumber = 244,
        TypePage = 245,
        Unchecked = 246,
        // the names other parts use for the values above
        NodeImageLeft = Left,
        NodeImageRight = Right,
    }
}
