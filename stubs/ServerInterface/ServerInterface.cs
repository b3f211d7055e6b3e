// Stand-in for ServerInterface, the client library of the Conductor server (the server that commands
// the PA hardware). Nothing is sent anywhere: the "server" lives in this process. It keeps what it
// was asked to start until it is stopped, keeps uploaded audio files in a folder of its own, knows
// no devices and never reports a valid licence.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solmevo.Utility;

namespace ServerInterface
{
    public static class Setup
    {
        public static string address = "";
        public static int port;
        public static int urlRewriteMode;
    }

    public static class ResultCode
    {
        public const APIMessage.ErrorCodes ERROR_RESULT = APIMessage.ErrorCodes.ErrorResult;
    }

    public abstract class APIMessage
    {
        // Each spelling the callers use is an alias of one value.
        public enum ErrorCodes
        {
            Success = 0, OK = Success, success = Success, NoError = Success,
            CommandFail = -1,
            ConnectionError = -2,
            DataTransferError = -3,
            ERROR_INVALID_AUDIO_FORMAT = -4,
            ErrorResult = -5,
        }

        public enum DestinationType
        {
            AllZones = 0, allzones = AllZones, DestTypeAdHoc = AllZones,
            Zone = 1, zone = Zone, selectedzones = Zone,
            ZoneGroup = 2, zoneGroup = ZoneGroup, zonegroup = ZoneGroup,
            Device = 3, device = Device, DestTypeDevice = Device,
            Attribute = 4, attribute = Attribute, DestTypeAttribute = Attribute,
            Favourite = 5, FAVOURITE = Favourite,
            PA = 6,
        }

        public static string password = "";
        public ErrorCodes result;
        public ErrorInfo errors = new ErrorInfo();

        public ErrorCodes send() { return send(true, false, 30000); }
        public ErrorCodes send(bool waitForReply) { return send(waitForReply, false, 30000); }

        public ErrorCodes send(bool waitForReply, bool flag2, int timeoutMs)
        {
            errors.Clear();
            lock (Server.sync)
                result = execute();
            return result;
        }

        protected abstract ErrorCodes execute();

        protected ErrorCodes fail(ErrorCodes code, string message)
        {
            errors.Add(new ErrorItem(ErrorCode.Fail, message));
            return code;
        }
    }

    // The state of the stand-in server, shared by every command in the process.
    static class Server
    {
        public static readonly object sync = new object();
        public static long lastId;
        public static readonly List<StatusCommand.Status.ActionInfo> actions = new List<StatusCommand.Status.ActionInfo>();
        public static readonly StatusCommand.Status.SessionInfoList sessions = new StatusCommand.Status.SessionInfoList();
        public static readonly string audioFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ConductorServerStandIn", "AudioFiles");

        public static long startAction(string kind, long id)
        {
            actions.Add(new StatusCommand.Status.ActionInfo { id = ++lastId, kind = kind, started = DateTime.Now, name = id.ToString() });
            return lastId;
        }

        public static long startSession(StatusCommand.Status.SessionInfo s)
        {
            s.id = ++lastId;
            s.started = DateTime.Now;
            sessions.Add(s);
            return lastId;
        }

        public static string audioPath(string fileName) { return Path.Combine(audioFolder, Path.GetFileName(fileName)); }
    }

    public class StatusCommand
    {
        public Status status
        {
            get {
                lock (Server.sync) {
                    Status s = new Status();
                    s.serverTime = DateTime.Now;
                    s.actions.AddRange(Server.actions.Select(a => a.copy()));
                    s.sessions.AddRange(Server.sessions.Select(a => a.copy()));
                    s.bellsRinging = s.actions.Count(a => a.kind == "button");
                    s.pasActive = s.sessions.Count(a => a.kind == "pa");
                    s.intercomsActive = s.sessions.Count(a => a.kind == "intercom");
                    return s;
                }
            }
        }

        public class Status
        {
            public class ActionInfo
            {
                public long id;
                public string kind = "";
                public DateTime started;
                public string name = "";
                public bool scheduled;
                public ActionInfo copy() { return (ActionInfo)MemberwiseClone(); }
            }

            public class SessionInfo
            {
                public long id;
                public string kind = "";
                public DateTime started;
                public string sourceDevice = "";
                public string destDevice = "";
                public string audioSequence = "";
                public bool destAll;
                public int priority;
                public bool scheduled;
                public SessionInfo copy() { return (SessionInfo)MemberwiseClone(); }
            }

            public class SessionInfoList : List<SessionInfo>
            {
                public bool sessionExists(long sessionId) { return this.Any(s => s.id == sessionId); }
            }

            public APIMessage.ErrorCodes errorCode = APIMessage.ErrorCodes.Success;
            public int expirationDays = 0;      // never a valid licence
            public int bellsRinging;
            public int pasActive;
            public int intercomsActive;
            public List<ActionInfo> actions = new List<ActionInfo>();
            public SessionInfoList sessions = new SessionInfoList();
            public DateTime serverTime;

            // Names replace ids in a status after it is read, so only ids, codes and the server
            // time (to the second, as the clock of a real server moves on) are compared.
            public bool hasChanged(Status other) { return key() != other.key(); }

            string key()
            {
                return errorCode + "|" + expirationDays + "|" + serverTime.ToLongTimeString() + "|"
                    + string.Join(",", sessions.Select(s => s.id)) + "|" + string.Join(",", actions.Select(a => a.id));
            }
        }
    }

    public class ExecuteButtonCommand : APIMessage
    {
        long buttonId;
        public long sessionId;

        public ExecuteButtonCommand(long buttonId) { this.buttonId = buttonId; }
        public ExecuteButtonCommand(long buttonId, DestinationType destinationType, List<long> destinationIds) { this.buttonId = buttonId; }

        protected override ErrorCodes execute()
        {
            sessionId = Server.startAction("button", buttonId);
            return ErrorCodes.Success;
        }
    }

    public class ExecuteActionsCommand : APIMessage
    {
        long actionId;

        public ExecuteActionsCommand(long actionId) { this.actionId = actionId; }

        protected override ErrorCodes execute()
        {
            Server.startAction("action", actionId);
            return ErrorCodes.Success;
        }
    }

    /// <summary>A command that starts a session (P.A., intercom, play), listed until it is stopped.</summary>
    public abstract class SessionCommand : APIMessage
    {
        protected StatusCommand.Status.SessionInfo info;
        public long sessionId;

        protected override ErrorCodes execute()
        {
            sessionId = Server.startSession(info.copy());
            return ErrorCodes.Success;
        }
    }

    public class PACommand : SessionCommand
    {
        public PACommand(long sourceDeviceId, DestinationType destinationType, List<long> destinationIds, int priority)
        {
            info = new StatusCommand.Status.SessionInfo { kind = "pa", sourceDevice = sourceDeviceId.ToString(),
                destAll = destinationType == DestinationType.AllZones, priority = priority };
        }
    }

    public class IntercomCommand : SessionCommand
    {
        public IntercomCommand(long sourceDeviceId, long destDeviceId, int priority)
        {
            info = new StatusCommand.Status.SessionInfo { kind = "intercom", sourceDevice = sourceDeviceId.ToString(),
                destDevice = destDeviceId.ToString(), priority = priority };
        }
    }

    public class PlayCommand : SessionCommand
    {
        public PlayCommand(long sequenceId, long deviceId)
        {
            info = new StatusCommand.Status.SessionInfo { kind = "audiostream", audioSequence = sequenceId.ToString(),
                destDevice = deviceId.ToString() };
        }
    }

    public class StopProcessCommand : APIMessage
    {
        long processId;

        public StopProcessCommand(long processId) { this.processId = processId; }

        public new bool send() { return base.send() == ErrorCodes.Success; }

        protected override ErrorCodes execute()
        {
            if (Server.actions.RemoveAll(a => a.id == processId) == 0)
                return fail(ErrorCodes.ErrorResult, "No running process has id " + processId + ".");
            return ErrorCodes.Success;
        }
    }

    public class StopSessionCommand : APIMessage
    {
        long sessionId;

        public StopSessionCommand(long sessionId) { this.sessionId = sessionId; }

        protected override ErrorCodes execute()
        {
            if (Server.sessions.RemoveAll(s => s.id == sessionId) == 0)
                return fail(ErrorCodes.ErrorResult, "No session has id " + sessionId + ".");
            return ErrorCodes.Success;
        }
    }

    public class GetDeviceListCommand : APIMessage
    {
        public enum Criteria { All = 0, allDevices = All }

        public class DeviceInfo
        {
            public long id;
            public bool isOnline;
            public bool isIntercom;
            public bool isMaster;
        }

        public class DeviceInfoList : List<DeviceInfo> { }

        DeviceInfoList list;

        public GetDeviceListCommand(Criteria criteria) { }
        public GetDeviceListCommand(Criteria criteria, bool queryAllDevices) { }

        public new DeviceInfoList send() { base.send(); return list; }

        // No device is ever online.
        protected override ErrorCodes execute()
        {
            list = new DeviceInfoList();
            return ErrorCodes.Success;
        }
    }

    public class SubnetScanCommand
    {
        public class Device
        {
            public bool selected { get; set; }
            public string ipAddress { get; set; }
            public string name { get; set; }
            public string type { get; set; }
            public int ipPort { get; set; }
            public string MAC { get; set; }
            public string version { get; set; }
            public string caclVersion { get; set; }
            public long tag { get; set; }
        }

        public class DeviceList : List<Device> { }

        // No device answers on the network.
        public DeviceList scan() { return new DeviceList(); }
    }

    public class GetAudioFileListCommand : APIMessage
    {
        List<string> files;

        public new List<string> send() { base.send(); return files; }

        protected override ErrorCodes execute()
        {
            files = Directory.Exists(Server.audioFolder)
                ? Directory.GetFiles(Server.audioFolder).Select(Path.GetFileName).OrderBy(f => f).ToList()
                : new List<string>();
            return ErrorCodes.Success;
        }
    }

    public class GetAudioFileCommand : APIMessage
    {
        string fileName;
        byte[] contents;

        public GetAudioFileCommand(string fileName) { this.fileName = fileName; }

        public ErrorCodes send(out byte[] fileContents)
        {
            contents = null;
            send();
            fileContents = contents;
            return result;
        }

        protected override ErrorCodes execute()
        {
            string path = Server.audioPath(fileName);
            if (!File.Exists(path))
                return fail(ErrorCodes.ErrorResult, "No audio file " + fileName + " on the server.");
            contents = File.ReadAllBytes(path);
            return ErrorCodes.Success;
        }
    }

    public class UploadAudioFileCommand : APIMessage
    {
        string localPath;

        public UploadAudioFileCommand(string fileName) { localPath = fileName; }

        public new bool send() { return base.send() == ErrorCodes.Success; }

        protected override ErrorCodes execute()
        {
            byte[] data;
            try { data = File.ReadAllBytes(localPath); }
            catch (Exception ex) { return fail(ErrorCodes.ErrorResult, ex.Message); }

            // Only a RIFF/WAVE file is accepted.
            if (data.Length < 12 || System.Text.Encoding.ASCII.GetString(data, 0, 4) != "RIFF"
                || System.Text.Encoding.ASCII.GetString(data, 8, 4) != "WAVE")
                return fail(ErrorCodes.ERROR_INVALID_AUDIO_FORMAT, Path.GetFileName(localPath) + " is not a WAVE audio file.");

            Directory.CreateDirectory(Server.audioFolder);
            File.WriteAllBytes(Server.audioPath(localPath), data);
            return ErrorCodes.Success;
        }
    }

    public class DeleteAudioFileCommand : APIMessage
    {
        string fileName;

        public DeleteAudioFileCommand(string fileName) { this.fileName = fileName; }

        public new bool send() { return base.send() == ErrorCodes.Success; }

        protected override ErrorCodes execute()
        {
            string path = Server.audioPath(fileName);
            if (!File.Exists(path))
                return fail(ErrorCodes.ErrorResult, "No audio file " + fileName + " on the server.");
            File.Delete(path);
            return ErrorCodes.Success;
        }
    }
}
