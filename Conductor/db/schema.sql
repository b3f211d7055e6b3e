-- Conductor database schema (version 6) with the first administrator group and user; run into an empty database.
CREATE TABLE versions (id BIGSERIAL PRIMARY KEY, schemaversion INT4 NOT NULL);
CREATE TABLE "options" (id BIGSERIAL PRIMARY KEY, name VARCHAR(50) NOT NULL UNIQUE, value TEXT);
CREATE TABLE usergroups (
    id BIGSERIAL PRIMARY KEY, name VARCHAR(50) NOT NULL, description VARCHAR(250),
    can_use_bells BOOL NOT NULL, can_use_emergency_alerts BOOL NOT NULL, can_use_pa BOOL NOT NULL,
    can_use_intercom BOOL NOT NULL, can_manage_users BOOL NOT NULL, can_manage_audio BOOL NOT NULL,
    can_manage_devices BOOL NOT NULL, can_manage_zones BOOL NOT NULL, can_manage_schedule BOOL NOT NULL,
    can_change_system_options BOOL NOT NULL, can_access_diagnostics BOOL NOT NULL, can_use_controls BOOL NOT NULL,
    can_access_maps_view BOOL NOT NULL, can_access_info_view BOOL NOT NULL, can_delete_diagnostics BOOL NOT NULL,
    can_pa_all_zones BOOL NOT NULL, can_stop_activity BOOL NOT NULL, can_exit_application BOOL NOT NULL);
CREATE TABLE users (
    id BIGSERIAL PRIMARY KEY, name VARCHAR(50) NOT NULL, fullname VARCHAR(255), description VARCHAR(1024),
    password VARCHAR(255) NOT NULL, groupid INT8 NOT NULL REFERENCES usergroups(id), enabled BOOL NOT NULL,
    mustchangepswd BOOL NOT NULL, passwordexpirydate TIMESTAMP NOT NULL);
CREATE TABLE zonegroups (id BIGSERIAL PRIMARY KEY, groupname VARCHAR(255) NOT NULL, colour INT4 NOT NULL);
CREATE TABLE zones (
    id BIGSERIAL PRIMARY KEY, zonename VARCHAR(50) NOT NULL, description VARCHAR(1024),
    zonegroupid INT8 REFERENCES zonegroups(id));
CREATE TABLE devices (
    id BIGSERIAL PRIMARY KEY, devicename VARCHAR(50) NOT NULL, location VARCHAR(1024), description VARCHAR(1024),
    mac CHAR(12), ipaddress VARCHAR(15), isintercom BOOL NOT NULL, ismaster BOOL NOT NULL,
    itc_control_gpo INT4 NOT NULL, itc_control_port INT4 NOT NULL, zonelinkid INT8 NOT NULL);
CREATE TABLE zonelinks (
    id BIGSERIAL PRIMARY KEY, deviceid INT8 NOT NULL REFERENCES devices(id) ON DELETE CASCADE,
    zoneid INT8 NOT NULL REFERENCES zones(id));
CREATE TABLE attrs (id BIGSERIAL PRIMARY KEY, attrname VARCHAR(50) NOT NULL, description VARCHAR(1024), colour INT4 NOT NULL);
CREATE TABLE attrlinks (
    id BIGSERIAL PRIMARY KEY, deviceid INT8 NOT NULL REFERENCES devices(id) ON DELETE CASCADE,
    attrid INT8 NOT NULL REFERENCES attrs(id));
CREATE TABLE favourites (id BIGSERIAL PRIMARY KEY, name VARCHAR(255) NOT NULL, itemkind INT4 NOT NULL);
CREATE TABLE favlinks (
    id BIGSERIAL PRIMARY KEY, favouriteid INT8 NOT NULL REFERENCES favourites(id) ON DELETE CASCADE,
    itemid INT8 NOT NULL);
CREATE TABLE audiosequences (
    id BIGSERIAL PRIMARY KEY, name VARCHAR(50) NOT NULL, description VARCHAR(1024),
    priority INT4 NOT NULL, repeats INT4 NOT NULL);
CREATE TABLE audiosequencesteps (
    id BIGSERIAL PRIMARY KEY, seqid INT8 NOT NULL REFERENCES audiosequences(id) ON DELETE CASCADE,
    kind INT4 NOT NULL, filename VARCHAR(1024), duration INT4 NOT NULL, stepnumber INT4 NOT NULL);
CREATE TABLE emaillists (
    id BIGSERIAL PRIMARY KEY, name VARCHAR(255) NOT NULL, addresses TEXT NOT NULL, body TEXT NOT NULL,
    relyaddress VARCHAR(255) NOT NULL);
CREATE TABLE actions (id BIGSERIAL PRIMARY KEY, name VARCHAR(255) NOT NULL, description VARCHAR(1024), kind INT4 NOT NULL);
CREATE TABLE actionparams (
    id BIGSERIAL PRIMARY KEY, actionid INT8 NOT NULL REFERENCES actions(id) ON DELETE CASCADE,
    name VARCHAR(255) NOT NULL, value TEXT NOT NULL);
CREATE TABLE actiondestlinks (
    id BIGSERIAL PRIMARY KEY, actionid INT8 NOT NULL REFERENCES actions(id) ON DELETE CASCADE,
    destkind INT4 NOT NULL, destid INT8 NOT NULL);
CREATE TABLE triggers (id BIGSERIAL PRIMARY KEY, name VARCHAR(255) NOT NULL, description VARCHAR(1024), enabled BOOL NOT NULL);
CREATE TABLE triggeractionlinks (
    id BIGSERIAL PRIMARY KEY, triggerid INT8 NOT NULL REFERENCES triggers(id) ON DELETE CASCADE,
    actionid INT8 NOT NULL REFERENCES actions(id), ordering INT4 NOT NULL);
CREATE TABLE buttons (
    id BIGSERIAL PRIMARY KEY, caption VARCHAR(50) NOT NULL, description VARCHAR(1024),
    audiosequenceid INT8 REFERENCES audiosequences(id), category VARCHAR(50) NOT NULL, kind INT4 NOT NULL,
    iconindex INT4 NOT NULL, ordering INT4 NOT NULL, confirm BOOL NOT NULL, alwaysallzones BOOL NOT NULL,
    emaillistid INT8 REFERENCES emaillists(id), triggerid INT8 REFERENCES triggers(id));
CREATE TABLE scheduletemplates (id BIGSERIAL PRIMARY KEY, name VARCHAR(50) NOT NULL, colour INT4 NOT NULL);
CREATE TABLE scheduleitems (
    id BIGSERIAL PRIMARY KEY, dayofmonth INT4 NOT NULL, month INT4 NOT NULL, year INT4 NOT NULL,
    templateid INT8 NOT NULL REFERENCES scheduletemplates(id) ON DELETE CASCADE);
CREATE TABLE scheduletemplateevents (
    id BIGSERIAL PRIMARY KEY, templateid INT8 NOT NULL REFERENCES scheduletemplates(id) ON DELETE CASCADE,
    starttime INT8 NOT NULL, sequenceid INT8 REFERENCES audiosequences(id), triggerid INT8 REFERENCES triggers(id),
    eventname VARCHAR(255), colour INT4 NOT NULL);
CREATE TABLE eventzonelinks (
    id BIGSERIAL PRIMARY KEY, eventid INT8 NOT NULL REFERENCES scheduletemplateevents(id) ON DELETE CASCADE,
    zoneid INT8 NOT NULL REFERENCES zones(id));
CREATE TABLE infotopics (
    id BIGSERIAL PRIMARY KEY, name VARCHAR(255) NOT NULL, ordering INT4 NOT NULL, topictext TEXT, plaintext TEXT);
CREATE TABLE mapimages (
    id BIGSERIAL PRIMARY KEY, name VARCHAR(255) NOT NULL, description VARCHAR(1024), thumbnail BYTEA NOT NULL,
    imagedata BYTEA NOT NULL, ordering INT4 NOT NULL);
CREATE TABLE hotspots (
    id BIGSERIAL PRIMARY KEY, name VARCHAR(255) NOT NULL, colour INT4 NOT NULL,
    mapid INT8 NOT NULL REFERENCES mapimages(id) ON DELETE CASCADE, linkid INT8 NOT NULL, linkkind INT4 NOT NULL,
    x INT4 NOT NULL, y INT4 NOT NULL, width INT4 NOT NULL, height INT4 NOT NULL);
CREATE TABLE logs (
    id BIGSERIAL PRIMARY KEY, date TIMESTAMP NOT NULL DEFAULT now(), source VARCHAR(255), threadid VARCHAR(32),
    logtype VARCHAR(8) NOT NULL, message TEXT, read BOOL NOT NULL DEFAULT false);
INSERT INTO versions (schemaversion) VALUES (6);
INSERT INTO usergroups VALUES (DEFAULT, 'Administrators', 'Full access',
    true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true);
INSERT INTO users (name, fullname, password, groupid, enabled, mustchangepswd, passwordexpirydate)
    SELECT 'admin', 'Administrator', '10E9538F410687A5', id, true, false, '0001-01-01 00:00:00' FROM usergroups WHERE name = 'Administrators';
