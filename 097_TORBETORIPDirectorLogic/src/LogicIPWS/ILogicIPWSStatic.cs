/*
 * Contract for saving, reading, deleting and checking the existence of string values that are
 * keyed by an application name and an ID.
 */
namespace TORBETOR.IPDirector.Logic.LogicIPWS
{
    interface ILogicIPWSStatic
    {
        bool SaveInformation(string _Application, string _ID, string _Value);

        string GetInformation_V01_01(string _Application, string _ID);

        bool DeleteInformation_V01_01(string _Application, string _ID);

        bool ExistInformationID_V01_01(string _Application, string _ID);
    }
}
