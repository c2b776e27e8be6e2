using System.Windows.Forms;
using CLog = global::Log.CLog;
using RenlaNix;
using PlayerControler;
using Shortcut;

namespace IpdInterfaces
{
    /// <summary>
    /// Interface pour les Controler Form !
    /// </summary>
    public interface IChildForm
    {

        /// <summary>
        /// Retourne le CPlayerControler associé !
        /// </summary>
        CPlayerControler PlayerControler { get; }

        /// <summary>
        /// Lance l'autoConnect sur cette instance
        /// </summary>
        void AutoConnect();

        /// <summary>
        /// Active le Formulaire courant
        /// </summary>
        void Activate();

        /// <summary>
        /// Désactive le Formulaire courant
        /// </summary>
        void DeActivate();

        /// <summary>
        /// Quitte le formulaire
        /// </summary>
        /// <param name="_newFocus"></param>
        void Leave(Control _newFocus);

        /// <summary>
        /// Force la fermeture
        /// </summary>
        void Close();

        /// <summary>
        /// Execute le shortcut
        /// </summary>
        /// <param name="_ShortcutListCommand"></param>
        void DoShortcut(CShortcutList.CONST _ShortcutListCommand);

        /// <summary>
        /// Retourne si le formulaire est Actif ou non !
        /// </summary>
        /// <returns></returns>
        bool IsActivated { get; }

        /// <summary>
        /// Change les couleurs des objets présents !
        /// </summary>
        void ChangeColors();

        /// <summary>
        /// Change le language du formulaire !
        /// </summary>
        void ChangeLanguage();

        /// <summary>
        /// Met le bureau en sommeil
        /// </summary>
        void Sleep();

        /// <summary>
        /// Initialise le layout du bureau courant
        /// </summary>
        /// <param name="_layOutForm"></param>
        void InitLayout(IpdDataObject.LayOutForm _layOutForm);

        /// <summary>
        /// Retourne le layout courant
        /// </summary>
        /// <returns></returns>
        IpdDataObject.LayOutForm GetLayout();

        /// <summary>
        /// Mise en Route
        /// </summary>
        void WakeUp();

        /// <summary>
        /// Permet de reconnecter tous les controles !
        /// </summary>
        void SettingsUpdated();
    }

    /// <summary>
    /// Interface pour les Container Form !
    /// </summary>
    public interface IContainerForm
    {
        /// <summary>
        /// Lance l'autoConnect sur cette instance
        /// </summary>
        void AutoConnect();

        /// <summary>
        /// Active le Formulaire courant
        /// </summary>
        void Activate();

        /// <summary>
        /// Désactive le Formulaire courant
        /// </summary>
        void DeActivate();

        /// <summary>
        /// Quitte le formulaire
        /// </summary>
        /// <param name="_newFocus"></param>
        void Leave(Control _newFocus);

        /// <summary>
        /// Force la fermeture
        /// </summary>
        void Close();

        /// <summary>
        /// Execute le shortcut
        /// </summary>
        /// <param name="_ShortcutListCommand"></param>
        void DoShortcut(CShortcutList.CONST _ShortcutListCommand);

        /// <summary>
        /// Retourne si le formulaire est Actif ou non !
        /// </summary>
        bool IsActivated { get; }

        /// <summary>
        /// Change les couleurs des objets présents !
        /// </summary>
        void ChangeColors();

        /// <summary>
        /// Change le language du formulaire !
        /// </summary>
        void ChangeLanguage();
    }
}
