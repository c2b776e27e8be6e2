namespace TORBETOR.IPDirector.Logic.LogicVTRController
{
}
