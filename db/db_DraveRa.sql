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

-- Apanados -------------------------------------------------------------------------------------------
CREATE TABLE Tab_Apanados (
  IdApanado INT AUTO_INCREMENT PRIMARY KEY,
  DescripcionApanado VARCHAR(100) NOT NULL,
  PrecioUnitario INT NOT NULL DEFAULT 0,
  Precio INT NOT NULL DEFAULT 0,
  Cantidad INT NOT NULL DEFAULT 0
)//

CREATE PROCEDURE sp_iudc_Tab_Apanados(IN modo CHAR(1), IN IdApanado INT, IN DescripcionApanado VARCHAR(100),
  IN PrecioUnitario INT, IN Precio INT, IN Cantidad INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Apanados (DescripcionApanado, PrecioUnitario, Precio, Cantidad) VALUES (DescripcionApanado, PrecioUnitario, Precio, Cantidad);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Apanados t SET t.DescripcionApanado = DescripcionApanado, t.PrecioUnitario = PrecioUnitario, t.Precio = Precio, t.Cantidad = Cantidad
      WHERE t.IdApanado = IdApanado;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Apanados t WHERE t.IdApanado = IdApanado;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_iud_Tab_Apanados(IN IdApanado INT, IN DescripcionApanado VARCHAR(100))
BEGIN
  IF DescripcionApanado = 'Delete' THEN
    DELETE t FROM Tab_Apanados t WHERE t.IdApanado = IdApanado;
  ELSE
    INSERT INTO Tab_Apanados (IdApanado, DescripcionApanado) VALUES (IdApanado, DescripcionApanado) ON DUPLICATE KEY UPDATE DescripcionApanado = VALUES(DescripcionApanado);
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Apanados(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdApanado, t.DescripcionApanado, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Apanados t WHERE vBuscar = '' OR t.IdApanado = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Apanados()
BEGIN
  SELECT t.IdApanado, t.DescripcionApanado, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Apanados t;
END//

-- Arrollados -----------------------------------------------------------------------------------------
CREATE TABLE Tab_Arrollados (
  IdArrollado INT AUTO_INCREMENT PRIMARY KEY,
  DescripcionArrollado VARCHAR(100) NOT NULL,
  PrecioUnitario INT NOT NULL DEFAULT 0,
  Precio INT NOT NULL DEFAULT 0,
  Cantidad INT NOT NULL DEFAULT 0
)//

CREATE PROCEDURE sp_iudc_Tab_Arrollados(IN modo CHAR(1), IN IdArrollado INT, IN DescripcionArrollado VARCHAR(100),
  IN PrecioUnitario INT, IN Precio INT, IN Cantidad INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Arrollados (DescripcionArrollado, PrecioUnitario, Precio, Cantidad) VALUES (DescripcionArrollado, PrecioUnitario, Precio, Cantidad);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Arrollados t SET t.DescripcionArrollado = DescripcionArrollado, t.PrecioUnitario = PrecioUnitario, t.Precio = Precio, t.Cantidad = Cantidad
      WHERE t.IdArrollado = IdArrollado;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Arrollados t WHERE t.IdArrollado = IdArrollado;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Arrollados(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdArrollado, t.DescripcionArrollado, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Arrollados t WHERE vBuscar = '' OR t.IdArrollado = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Arrollados()
BEGIN
  SELECT t.IdArrollado, t.DescripcionArrollado, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Arrollados t;
END//

-- Bebestibles ----------------------------------------------------------------------------------------
CREATE TABLE Tab_Bebestibles (
  IdBebestible INT AUTO_INCREMENT PRIMARY KEY,
  DescripcionBebestible VARCHAR(100) NOT NULL,
  PrecioUnitario INT NOT NULL DEFAULT 0,
  Precio INT NOT NULL DEFAULT 0,
  Cantidad INT NOT NULL DEFAULT 0
)//

CREATE PROCEDURE sp_iudc_Tab_Bebestibles(IN modo CHAR(1), IN IdBebestible INT, IN DescripcionBebestible VARCHAR(100),
  IN PrecioUnitario INT, IN Precio INT, IN Cantidad INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Bebestibles (DescripcionBebestible, PrecioUnitario, Precio, Cantidad) VALUES (DescripcionBebestible, PrecioUnitario, Precio, Cantidad);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Bebestibles t SET t.DescripcionBebestible = DescripcionBebestible, t.PrecioUnitario = PrecioUnitario, t.Precio = Precio, t.Cantidad = Cantidad
      WHERE t.IdBebestible = IdBebestible;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Bebestibles t WHERE t.IdBebestible = IdBebestible;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Bebestibles(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdBebestible, t.DescripcionBebestible, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Bebestibles t WHERE vBuscar = '' OR t.IdBebestible = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Bebestibles()
BEGIN
  SELECT t.IdBebestible, t.DescripcionBebestible, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Bebestibles t;
END//

-- Dulces ---------------------------------------------------------------------------------------------
CREATE TABLE Tab_Dulces (
  IdDulce INT AUTO_INCREMENT PRIMARY KEY,
  DescripcionDulce VARCHAR(100) NOT NULL,
  PrecioUnitario INT NOT NULL DEFAULT 0,
  Precio INT NOT NULL DEFAULT 0,
  Cantidad INT NOT NULL DEFAULT 0
)//

CREATE PROCEDURE sp_iudc_Tab_Dulces(IN modo CHAR(1), IN IdDulce INT, IN DescripcionDulce VARCHAR(100),
  IN PrecioUnitario INT, IN Precio INT, IN Cantidad INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Dulces (DescripcionDulce, PrecioUnitario, Precio, Cantidad) VALUES (DescripcionDulce, PrecioUnitario, Precio, Cantidad);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Dulces t SET t.DescripcionDulce = DescripcionDulce, t.PrecioUnitario = PrecioUnitario, t.Precio = Precio, t.Cantidad = Cantidad
      WHERE t.IdDulce = IdDulce;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Dulces t WHERE t.IdDulce = IdDulce;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Dulces(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdDulce, t.DescripcionDulce, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Dulces t WHERE vBuscar = '' OR t.IdDulce = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Dulces()
BEGIN
  SELECT t.IdDulce, t.DescripcionDulce, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Dulces t;
END//

-- Empanadas ------------------------------------------------------------------------------------------
CREATE TABLE Tab_Empanadas (
  IdEmpanada INT AUTO_INCREMENT PRIMARY KEY,
  DescripcionEmpanada VARCHAR(100) NOT NULL,
  PrecioUnitario INT NOT NULL DEFAULT 0,
  Precio INT NOT NULL DEFAULT 0,
  Cantidad INT NOT NULL DEFAULT 0
)//

CREATE PROCEDURE sp_iudc_Tab_Empanadas(IN modo CHAR(1), IN IdEmpanada INT, IN DescripcionEmpanada VARCHAR(100),
  IN PrecioUnitario INT, IN Precio INT, IN Cantidad INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Empanadas (DescripcionEmpanada, PrecioUnitario, Precio, Cantidad) VALUES (DescripcionEmpanada, PrecioUnitario, Precio, Cantidad);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Empanadas t SET t.DescripcionEmpanada = DescripcionEmpanada, t.PrecioUnitario = PrecioUnitario, t.Precio = Precio, t.Cantidad = Cantidad
      WHERE t.IdEmpanada = IdEmpanada;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Empanadas t WHERE t.IdEmpanada = IdEmpanada;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Empanadas(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdEmpanada, t.DescripcionEmpanada, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Empanadas t WHERE vBuscar = '' OR t.IdEmpanada = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Empanadas()
BEGIN
  SELECT t.IdEmpanada, t.DescripcionEmpanada, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Empanadas t;
END//

-- Gyosas ---------------------------------------------------------------------------------------------
CREATE TABLE Tab_Gyosas (
  IdGyosa INT AUTO_INCREMENT PRIMARY KEY,
  DescripcionGyosa VARCHAR(100) NOT NULL,
  PrecioUnitario INT NOT NULL DEFAULT 0,
  Precio INT NOT NULL DEFAULT 0,
  Cantidad INT NOT NULL DEFAULT 0
)//

CREATE PROCEDURE sp_iudc_Tab_Gyosas(IN modo CHAR(1), IN IdGyosa INT, IN DescripcionGyosa VARCHAR(100),
  IN PrecioUnitario INT, IN Precio INT, IN Cantidad INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Gyosas (DescripcionGyosa, PrecioUnitario, Precio, Cantidad) VALUES (DescripcionGyosa, PrecioUnitario, Precio, Cantidad);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Gyosas t SET t.DescripcionGyosa = DescripcionGyosa, t.PrecioUnitario = PrecioUnitario, t.Precio = Precio, t.Cantidad = Cantidad
      WHERE t.IdGyosa = IdGyosa;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Gyosas t WHERE t.IdGyosa = IdGyosa;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Gyosas(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdGyosa, t.DescripcionGyosa, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Gyosas t WHERE vBuscar = '' OR t.IdGyosa = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Gyosas()
BEGIN
  SELECT t.IdGyosa, t.DescripcionGyosa, t.PrecioUnitario, t.Precio, t.Cantidad FROM Tab_Gyosas t;
END//

-- CortesSushi ----------------------------------------------------------------------------------------
CREATE TABLE Tab_CortesSushi (
  IdCortesSushi INT AUTO_INCREMENT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL,
  Cantidad INT NOT NULL DEFAULT 0,
  Precio INT NOT NULL DEFAULT 0
)//

CREATE PROCEDURE sp_iudc_Tab_CortesSushi(IN modo CHAR(1), IN IdCortesSushi INT, IN Descripcion VARCHAR(100),
  IN Cantidad INT, IN Precio INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_CortesSushi (Descripcion, Cantidad, Precio) VALUES (Descripcion, Cantidad, Precio);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_CortesSushi t SET t.Descripcion = Descripcion, t.Cantidad = Cantidad, t.Precio = Precio
      WHERE t.IdCortesSushi = IdCortesSushi;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_CortesSushi t WHERE t.IdCortesSushi = IdCortesSushi;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_iud_Tab_CortesSushi(IN IdCortesSushi INT, IN Descripcion VARCHAR(100), IN Cantidad INT, IN Precio INT)
BEGIN
  IF Descripcion = 'Delete' THEN
    DELETE t FROM Tab_CortesSushi t WHERE t.IdCortesSushi = IdCortesSushi;
  ELSE
    INSERT INTO Tab_CortesSushi (IdCortesSushi, Descripcion, Cantidad, Precio) VALUES (IdCortesSushi, Descripcion, Cantidad, Precio)
      ON DUPLICATE KEY UPDATE Descripcion = VALUES(Descripcion), Cantidad = VALUES(Cantidad), Precio = VALUES(Precio);
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_CortesSushi(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdCortesSushi, t.Descripcion, t.Cantidad, t.Precio FROM Tab_CortesSushi t WHERE vBuscar = '' OR t.IdCortesSushi = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_CortesSushi()
BEGIN
  SELECT t.IdCortesSushi, t.Descripcion, t.Cantidad, t.Precio FROM Tab_CortesSushi t;
END//

-- Handroll -------------------------------------------------------------------------------------------
CREATE TABLE Tab_Handroll (
  IdHandroll INT AUTO_INCREMENT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL,
  Precio INT NOT NULL DEFAULT 0
)//

CREATE PROCEDURE sp_iudc_Tab_Handroll(IN modo CHAR(1), IN IdHandroll INT, IN Descripcion VARCHAR(100), IN Precio INT,
  OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Handroll (Descripcion, Precio) VALUES (Descripcion, Precio);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Handroll t SET t.Descripcion = Descripcion, t.Precio = Precio WHERE t.IdHandroll = IdHandroll;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Handroll t WHERE t.IdHandroll = IdHandroll;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_iud_Tab_Handroll(IN IdHandroll INT, IN Descripcion VARCHAR(100), IN Precio INT)
BEGIN
  IF Descripcion = 'Delete' THEN
    DELETE t FROM Tab_Handroll t WHERE t.IdHandroll = IdHandroll;
  ELSE
    INSERT INTO Tab_Handroll (IdHandroll, Descripcion, Precio) VALUES (IdHandroll, Descripcion, Precio)
      ON DUPLICATE KEY UPDATE Descripcion = VALUES(Descripcion), Precio = VALUES(Precio);
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Handroll(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdHandroll, t.Descripcion, t.Precio FROM Tab_Handroll t WHERE vBuscar = '' OR t.IdHandroll = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Handroll()
BEGIN
  SELECT t.IdHandroll, t.Descripcion, t.Precio FROM Tab_Handroll t;
END//

DELIMITER ;
