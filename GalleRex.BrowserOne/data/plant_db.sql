-- The empty local plant database (data/plant_db.mdb beside the program, copied to Directories.DatabaseFilename
-- on first use). Read through the OleDb stand-in, so it is an SQLite file with Jet's column types:
-- Text(n), Memo, OLEOBJECT, DATETIME, and INTEGER PRIMARY KEY AUTOINCREMENT for COUNTER keys.
CREATE TABLE plant (plant_id INTEGER PRIMARY KEY AUTOINCREMENT, plant_name Text(100), module_name Text(100),
  customer_name Text(100), customer_address Text(100), customer_phone Text(50), customer_note Memo,
  date_created DATETIME, date_last_mod DATETIME, sync_guid Text(32), sync_date_added DATETIME);
-- Each plant's values as of the last sync, matched by sync_guid.
CREATE TABLE _sys_plant_ref (plant_id INTEGER PRIMARY KEY AUTOINCREMENT, plant_name Text(100), module_name Text(100),
  customer_name Text(100), customer_address Text(100), customer_phone Text(50), customer_note Memo,
  date_created DATETIME, date_last_mod DATETIME, sync_guid Text(32), sync_date_added DATETIME);
CREATE TABLE setup (data_id INTEGER PRIMARY KEY AUTOINCREMENT, plant_id INTEGER, data_tag Text(50), data OLEOBJECT,
  date_created DATETIME, date_last_mod DATETIME, sync_guid Text(32), sync_date_added DATETIME);
CREATE TABLE history (history_id INTEGER PRIMARY KEY AUTOINCREMENT, plant_id INTEGER, history_data OLEOBJECT,
  date_created DATETIME, date_last_mod DATETIME, sync_guid Text(32), sync_date_added DATETIME);
CREATE TABLE profiles (profile_id INTEGER PRIMARY KEY AUTOINCREMENT, plant_id INTEGER, description Text(100), settings Memo,
  date_created DATETIME, date_last_mod DATETIME, sync_guid Text(32), sync_date_added DATETIME);
CREATE TABLE userdata (user_id INTEGER PRIMARY KEY AUTOINCREMENT, user_name Text(50), user_password Text(255),
  user_permission Memo, user_info Memo, date_created DATETIME, date_last_mod DATETIME, sync_guid Text(32));
-- The operator's account on the sync server and the server's address.
CREATE TABLE _sys_localuser (user_id INTEGER PRIMARY KEY AUTOINCREMENT, user_name Text(50), user_password Text(255),
  server_address Text(255), server_port Text(10), server_id Text(32), date_last_sync DATETIME);
