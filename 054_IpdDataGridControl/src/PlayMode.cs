namespace IpdDataGridControl
{
    /// <summary>
    /// Types de mode de gestion des événements marque filaire de mise
    /// à jour de la grille. 
    /// </summary>
    public enum PlayMode
    {
        /// <summary>
        /// Mode Browsing. Le mode Browsing affiche à l'incruste le temps dur chute de l'objet référencé sur le canal de preview de la page m1/M2. les commandes Play, Stop et Pause y sont actives aussi bien via les boutons de la page M1 que via les télécommandes radios M1 et M2.
        /// </summary>
        Browse = 0,
        /// <summary>
        /// Mode lecture. Ceci signifie que les objets référencés sont lus en mode standalone sur un canal de preview. Les fonctions PAUSE et STOP sont actives aussi bien via les boutons de la page M1 que via les télécommandes radios M1 et M2.
        /// </summary>
        Play = 1,
        /// <summary>
        /// Mode lecture en chaîne. Ceci signifie qu’un changement de position du cursor provoque le chargement en cascade des playlist ou liste de clips suivantes. Les fonctions PAUSE et STOP sont actives aussi bien via les boutons de la page M1 que via les télécommandes radios M1 et M2. fonctions AUTOCHAIN et BROWSE sont active sur les télécommandes M1 et M2 et sur la page M1.
        /// </summary>
        Autochain = 2,
        /// <summary>
        /// Pas de play.
        /// </summary>
        None = 3
    }
}
