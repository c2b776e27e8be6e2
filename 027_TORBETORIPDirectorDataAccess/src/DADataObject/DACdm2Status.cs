using System.Text;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{   
    /// <summary>
    /// Classe d'information pour l'encodeur
    /// </summary>
    internal interface IDACdm2EncoderStatus
    { 
        /// <summary>
        /// Get le status de l'encodeur
        /// </summary>
        DACdm2EncStatus EncStatus { get; }

        /// <summary>
        /// Aspect ratio
        /// </summary>
        string AspectRatio { get; }

        /// <summary>
        /// Remplissage du buffer
        /// </summary>
        float BufferLoad { get; }

        /// <summary>
        /// Timecode courant
        /// </summary>
        string CurrentTc { get; }

        /// <summary>
        /// Dynamic profile
        /// </summary>
        string DynProf { get; }

        /// <summary>
        /// Frame encodé
        /// </summary>
        long EncodedFrames { get; }

        /// <summary>
        /// Timecode de départ
        /// </summary>
        TimeCode StartTc { get; }

        /// <summary>
        /// Convertit l'objet en byte
        /// </summary>
        /// <returns></returns>
        byte[] ToByte();

        /// <summary>
        /// Converti les byte en objet
        /// </summary>
        /// <param name="_ByteData">données a convertir</param>
        /// <returns>Nb byte lu</returns>
        int FromByte(params byte[] _ByteData);

        /// <summary>
        /// Converti les byte en objet
        /// </summary>
        /// <param name="_StartCounterSource">Count du début d'information</param>
        /// <param name="_ByteData">données a convertir</param>
        /// <returns>Nb byte lu</returns>
        int FromByte(int _StartCounterSource, byte[] _ByteData);

        /// <summary>
        /// Retourne le résultat en string
        /// </summary>
        /// <returns></returns>
        string ToString();

        /// <summary>
        /// Retour le Timecode en fonction du video format envoyé en paramètre
        /// </summary>
        /// <param name="videoFormat"></param>
        /// <returns></returns>
        TimeCode GetTc(DACdm2VideoFormat videoFormat);
    }

    /// <summary>
    /// Classe d'information pour le server
    /// </summary>
    internal interface IDACdm2ServerStatus
    {
         /// <summary>
        /// Retourne le status du serveur
        /// </summary>
        DACdm2SrvStatus SrvStatus { get; }

        /// <summary>
        /// Remplissage du buffer
        /// </summary>
        float BufferLoad { get; }

        /// <summary>
        /// Encoder name
        /// </summary>
        string EncoderName { get; }

        /// <summary>
        /// Fré d'envoi des images sur le web
        /// </summary>
        int ImgPreviewWebDropFreq { get; }

        /// <summary>
        /// Chemin ou mette l'image pour le web
        /// </summary>
        string ImgPreviewWebPath { get; }

        /// <summary>
        /// Status du serveur encodage live
        /// </summary>
        string Status { get; }

        /// <summary>
        /// Convertit l'objet en byte
        /// </summary>
        /// <returns></returns>
        byte[] ToByte();

        /// <summary>
        /// Converti les byte en objet
        /// </summary>
        /// <param name="_ByteData">données a convertir</param>
        /// <returns>Nb byte lu</returns>
        int FromByte(params byte[] _ByteData);

        /// <summary>
        /// Converti les byte en objet
        /// </summary>
        /// <param name="_StartCounterSource">Count du début d'information</param>
        /// <param name="_ByteData">données a convertir</param>
        /// <returns>Nb byte lu</returns>
        int FromByte(int _StartCounterSource, byte[] _ByteData);
    }
}
