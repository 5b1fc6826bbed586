-- The shared player database that GlobalDatabase reaches (database rcon): one row per Name, GUID and IP.
CREATE TABLE IF NOT EXISTS Players (
    ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(128),
    GUID VARCHAR(128),
    IP VARCHAR(128),
    Added TIMESTAMP NOT NULL DEFAULT CURRENT_TIMESTAMP,
    CONSTRAINT UniquePlayerEntry UNIQUE (Name, GUID, IP)
) CHARSET=utf8;
