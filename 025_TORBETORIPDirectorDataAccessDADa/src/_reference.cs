using System.Resources;


using TORBETOR.IPDirector.Infrastructure;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

using TORBETOR.IPDirector.DataAccess;
