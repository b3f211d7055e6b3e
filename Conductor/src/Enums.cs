namespace Conductor {
    /// <summary>
    /// Keys of the options table; each name is stored as-is in options.name, so renaming a member
    /// loses its stored value.
    /// </summary>
    public enum SysOptKeys {
        APISecurityEnabled,
        APISecurityPassword,
        BaseNetwork,
        BaseNetwork2,
        CreateDeviceWizAttrs,
        CreateDeviceWizGPO,
        CreateDeviceWizPort,
        CreateDeviceWizZones,
        DayEndTime,
        DayStartTime,
        DebugLoggingEnabled,
        DiscoveryLoggingEnabled,
        IntercomAnnunciator,
        IntercomBusyAnnunciator,
        IntercomRingingAnnunciator,
        LastAttributeColour,
        LastEventColour,
        PAAnnunciator,
        PasswordExpiryDays,
        SelectAllRelatedHotspots,
        SMTPEncryptionEnabled,
        SMTPPassword,
        SMTPServerAddress,
        SMTPServerPort,
        SMTPStartTLSEnabled,
        SMTPUsername
    }

    /// <summary>
    /// Button categories; the values are stored in buttons.kind and index AppOptions' button
    /// display settings.
    /// </summary>
    public enum ButtonKind {
        BellsAndAlarms = 0,
        EmergencyAlerts = 1,
        PA = 2,
        Control = 3
    }

    /// <summary>
    /// Kinds of action; the values are stored in actions.kind.
    /// </summary>
    public enum ActionKind {
        commandText = 0,
        pause = 1,
        syscmdText = 2,
        playAudio = 3,
        intercom = 4,
        pa = 5,
        email = 6
    }

    /// <summary>
    /// Action parameter names; each name is stored as-is in actionparams.name.
    /// </summary>
    public enum ParamName {
        Duration,
        EmailListId,
        IPAddress,
        Port,
        Protocol,
        SequenceId,
        SourceId,
        Text,
        WaitTime
    }

    /// <summary>
    /// Outcome of pinging the servers and opening the database.
    /// </summary>
    public enum DBConnectionResult {
        OpenedOK,
        DBServerNotAvailable,
        ServerNotAvailable,
        InvalidParameters,
        CouldNotOpen,
        InvalidStructure,
        UnknownError
    }

    /// <summary>
    /// Which log entries to delete: all, or only those of one LogType.
    /// </summary>
    public enum LogDeleteType {
        All,
        Errors,
        Informational,
        Debug
    }
}
