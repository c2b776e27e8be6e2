using System.Resources;


using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraStatic;
using TORBETOR.IPDirector.Infrastructure.FTPClient;
using TORBETOR.IPDirector.Infrastructure.InfraDataBase;
using TORBETOR.IPDirector.Infrastructure.Util;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraFTP;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DataOperation;
