namespace IP_Director_User_Manager
{
    /// <summary>
    /// Holds only a shared static field; instances carry no state.
    /// </summary>
    class ClassBouBoule
    {
        /// <summary>
        /// Empty constructor; the field is reached statically.
        /// </summary>
        public ClassBouBoule()
        {

        }
        /// <summary>	Bullet character.	</summary>
        public static char BouBoule = '●';
    }

}
