-- Server-wide records (server id, sync lock), each an encrypted JSON text.
CREATE TABLE IF NOT EXISTS _sys_global (id serial PRIMARY KEY, data bytea);
