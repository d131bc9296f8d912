-- The outside event database of a "BioEntry Plus" device, which the device writes its punches
-- to and the download reads and empties (DispositivosDatos.ExtraerDatosMySql, BorrarBDMySql):
-- only the table they use. nDateTime counts seconds from 1970-01-01; event 55 is a user
-- identified. The download finds the last row read under the lower-case name: on a server that
-- tells names by case, the view answers to it.
CREATE TABLE TB_EVENT_LOG (
    nEventLogIdn INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    nDateTime INT NOT NULL,
    nUserID INT NOT NULL,
    nEventIdn INT NOT NULL
);

CREATE VIEW tb_event_log AS SELECT * FROM TB_EVENT_LOG;
