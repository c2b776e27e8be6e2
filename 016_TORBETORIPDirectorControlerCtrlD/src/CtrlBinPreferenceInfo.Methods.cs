namespace TORBETOR.IPDirector.Controler.CtrlData
{
}
