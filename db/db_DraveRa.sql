-- db_DraveRa for MariaDB (in place of SQL Server): the tables and the stored procedures that the
-- data classes call. Rerunnable: it drops and creates the database.
-- In a MariaDB procedure a parameter shadows a column of the same name, so columns are qualified.
DROP DATABASE IF EXISTS db_DraveRa;
CREATE DATABASE db_DraveRa;
USE db_DraveRa;

DELIMITER //

-- Menu --------------------------------------------------------------------------------------------
CREATE TABLE Tab_Menu (
  IdMenu INT AUTO_INCREMENT PRIMARY KEY,
  DescripcionMenu VARCHAR(100) NOT NULL,
  PathMenu VARCHAR(200) NOT NULL
)//

CREATE PROCEDURE sp_iudc_Tab_Menu(IN modo CHAR(1), IN IdMenu INT, IN DescripcionMenu VARCHAR(100),
  IN PathMenu VARCHAR(200), OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Menu (DescripcionMenu, PathMenu) VALUES (DescripcionMenu, PathMenu);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Menu t SET t.DescripcionMenu = DescripcionMenu, t.PathMenu = PathMenu WHERE t.IdMenu = IdMenu;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Menu t WHERE t.IdMenu = IdMenu;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Menu(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdMenu, t.DescripcionMenu, t.PathMenu FROM Tab_Menu t WHERE vBuscar = '' OR t.IdMenu = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Menu()
BEGIN
  SELECT t.IdMenu, t.DescripcionMenu, t.PathMenu FROM Tab_Menu t;
END//

DELIMITER ;
