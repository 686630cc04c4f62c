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

-- Base -----------------------------------------------------------------------------------------------
CREATE TABLE Tab_Base (
  IdBase INT AUTO_INCREMENT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL,
  CobroExtra BOOLEAN NOT NULL DEFAULT FALSE,
  ValorExtra DECIMAL(10,2) NOT NULL DEFAULT 0,
  CodigoBase INT NOT NULL DEFAULT 0
)//

CREATE PROCEDURE sp_iudc_Tab_Base(IN modo CHAR(1), IN IdBase INT, IN Descripcion VARCHAR(100), IN CobroExtra BOOLEAN,
  IN ValorExtra DECIMAL(10,2), IN CodigoBase INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Base (Descripcion, CobroExtra, ValorExtra, CodigoBase) VALUES (Descripcion, CobroExtra, ValorExtra, CodigoBase);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Base t SET t.Descripcion = Descripcion, t.CobroExtra = CobroExtra, t.ValorExtra = ValorExtra,
      t.CodigoBase = CodigoBase WHERE t.IdBase = IdBase;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Base t WHERE t.IdBase = IdBase;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_iud_Tab_Base(IN IdBase INT, IN Descripcion VARCHAR(100))
BEGIN
  IF Descripcion = 'Delete' THEN
    DELETE t FROM Tab_Base t WHERE t.IdBase = IdBase;
  ELSE
    INSERT INTO Tab_Base (IdBase, Descripcion) VALUES (IdBase, Descripcion) ON DUPLICATE KEY UPDATE Descripcion = VALUES(Descripcion);
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Base(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdBase, t.Descripcion, t.CobroExtra, t.ValorExtra, t.CodigoBase FROM Tab_Base t WHERE vBuscar = '' OR t.IdBase = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Base()
BEGIN
  SELECT t.IdBase, t.Descripcion, t.CobroExtra, t.ValorExtra, t.CodigoBase FROM Tab_Base t;
END//

-- Envoltura ------------------------------------------------------------------------------------------
CREATE TABLE Tab_Envoltura (
  IdEnvoltura INT AUTO_INCREMENT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL,
  CobroExtra BOOLEAN NOT NULL DEFAULT FALSE,
  ValorExtra DECIMAL(10,2) NOT NULL DEFAULT 0,
  CodigoEnvoltura VARCHAR(20)
)//

CREATE PROCEDURE sp_iudc_Tab_Envoltura(IN modo CHAR(1), IN IdEnvoltura INT, IN Descripcion VARCHAR(100), IN CobroExtra BOOLEAN,
  IN ValorExtra DECIMAL(10,2), IN CodigoEnvoltura VARCHAR(20), OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Envoltura (Descripcion, CobroExtra, ValorExtra, CodigoEnvoltura)
      VALUES (Descripcion, CobroExtra, ValorExtra, CodigoEnvoltura);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Envoltura t SET t.Descripcion = Descripcion, t.CobroExtra = CobroExtra, t.ValorExtra = ValorExtra,
      t.CodigoEnvoltura = CodigoEnvoltura WHERE t.IdEnvoltura = IdEnvoltura;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Envoltura t WHERE t.IdEnvoltura = IdEnvoltura;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_iud_Tab_Envoltura(IN IdEnvoltura INT, IN Descripcion VARCHAR(100))
BEGIN
  IF Descripcion = 'Delete' THEN
    DELETE t FROM Tab_Envoltura t WHERE t.IdEnvoltura = IdEnvoltura;
  ELSE
    INSERT INTO Tab_Envoltura (IdEnvoltura, Descripcion) VALUES (IdEnvoltura, Descripcion)
      ON DUPLICATE KEY UPDATE Descripcion = VALUES(Descripcion);
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Envoltura(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdEnvoltura, t.Descripcion, t.CobroExtra, t.ValorExtra, t.CodigoEnvoltura FROM Tab_Envoltura t
    WHERE vBuscar = '' OR t.IdEnvoltura = vBuscar;
END//

-- Ingrediente ----------------------------------------------------------------------------------------
CREATE TABLE Tab_Ingrediente (
  IdIngrediente INT AUTO_INCREMENT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL
)//

CREATE PROCEDURE sp_iud_Tab_Ingrediente(IN IdIngrediente INT, IN Descripcion VARCHAR(100))
BEGIN
  IF Descripcion = 'Delete' THEN
    DELETE t FROM Tab_Ingrediente t WHERE t.IdIngrediente = IdIngrediente;
  ELSE
    INSERT INTO Tab_Ingrediente (IdIngrediente, Descripcion) VALUES (IdIngrediente, Descripcion)
      ON DUPLICATE KEY UPDATE Descripcion = VALUES(Descripcion);
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Ingrediente(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdIngrediente, t.Descripcion FROM Tab_Ingrediente t WHERE vBuscar = '' OR t.IdIngrediente = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Ingrediente()
BEGIN
  SELECT t.IdIngrediente, t.Descripcion FROM Tab_Ingrediente t;
END//

-- BaseIngredientes -----------------------------------------------------------------------------------
CREATE TABLE Tab_BaseIngredientes (
  IdBaseIngrediente INT AUTO_INCREMENT PRIMARY KEY,
  IdIngrediente INT NOT NULL,
  DescripcionBase VARCHAR(100) NOT NULL,
  IdBase INT NOT NULL,
  IdUnidad INT NOT NULL,
  Cantidad DECIMAL(10,2) NOT NULL
)//

CREATE PROCEDURE sp_iudc_Tab_BaseIngredientes(IN modo CHAR(1), IN IdBaseIngrediente INT, IN IdIngrediente INT,
  IN DescripcionBase VARCHAR(100), IN IdBase INT, IN IdUnidad INT, IN Cantidad DECIMAL(10,2), OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_BaseIngredientes (IdIngrediente, DescripcionBase, IdBase, IdUnidad, Cantidad)
      VALUES (IdIngrediente, DescripcionBase, IdBase, IdUnidad, Cantidad);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_BaseIngredientes t SET t.IdIngrediente = IdIngrediente, t.DescripcionBase = DescripcionBase, t.IdBase = IdBase,
      t.IdUnidad = IdUnidad, t.Cantidad = Cantidad WHERE t.IdBaseIngrediente = IdBaseIngrediente;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_BaseIngredientes t WHERE t.IdBaseIngrediente = IdBaseIngrediente;
    SET mensaje = 'Registro eliminado...';
  ELSEIF modo = 'C' THEN
    SELECT t.IdIngrediente, t.DescripcionBase FROM Tab_BaseIngredientes t WHERE t.IdBase = IdBase;
  END IF;
END//

CREATE PROCEDURE sp_iud_Tab_BaseIngrediente(IN IdBaseIngrediente INT, IN IdIngrediente INT, IN DescripcionBase VARCHAR(100),
  IN IdBase INT, IN IdUnidad INT, IN Cantidad DECIMAL(10,2))
BEGIN
  IF DescripcionBase = 'Delete' THEN
    DELETE t FROM Tab_BaseIngredientes t WHERE t.IdBaseIngrediente = IdBaseIngrediente;
  ELSE
    INSERT INTO Tab_BaseIngredientes (IdBaseIngrediente, IdIngrediente, DescripcionBase, IdBase, IdUnidad, Cantidad)
      VALUES (IdBaseIngrediente, IdIngrediente, DescripcionBase, IdBase, IdUnidad, Cantidad)
      ON DUPLICATE KEY UPDATE IdIngrediente = VALUES(IdIngrediente), DescripcionBase = VALUES(DescripcionBase),
        IdBase = VALUES(IdBase), IdUnidad = VALUES(IdUnidad), Cantidad = VALUES(Cantidad);
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_BaseIngredientes(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdBaseIngrediente, t.IdIngrediente, t.DescripcionBase, t.IdBase, t.IdUnidad, t.Cantidad FROM Tab_BaseIngredientes t
    WHERE vBuscar = '' OR t.IdBaseIngrediente = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_BaseIngredientes()
BEGIN
  SELECT t.IdBaseIngrediente, t.IdIngrediente, t.DescripcionBase, t.IdBase, t.IdUnidad, t.Cantidad FROM Tab_BaseIngredientes t;
END//

-- EnvolturaIngredientes ------------------------------------------------------------------------------
CREATE TABLE Tab_EnvolturaIngredientes (
  IdEnvolturaIngrediente INT AUTO_INCREMENT PRIMARY KEY,
  IdIngrediente INT NOT NULL,
  IdEnvoltura INT NOT NULL,
  DescripcionEnvoltura VARCHAR(100) NOT NULL,
  IdUnidad INT NOT NULL,
  Cantidad DECIMAL(10,2) NOT NULL
)//

CREATE PROCEDURE sp_iudc_Tab_EnvolturaIngredientes(IN modo CHAR(1), IN IdEnvolturaIngrediente INT, IN IdIngrediente INT,
  IN DescripcionEnvoltura VARCHAR(100), IN IdEnvoltura INT, IN IdUnidad INT, IN cantidad DECIMAL(10,2), OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_EnvolturaIngredientes (IdIngrediente, IdEnvoltura, DescripcionEnvoltura, IdUnidad, Cantidad)
      VALUES (IdIngrediente, IdEnvoltura, DescripcionEnvoltura, IdUnidad, cantidad);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_EnvolturaIngredientes t SET t.IdIngrediente = IdIngrediente, t.IdEnvoltura = IdEnvoltura,
      t.DescripcionEnvoltura = DescripcionEnvoltura, t.IdUnidad = IdUnidad, t.Cantidad = cantidad
      WHERE t.IdEnvolturaIngrediente = IdEnvolturaIngrediente;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_EnvolturaIngredientes t WHERE t.IdEnvolturaIngrediente = IdEnvolturaIngrediente;
    SET mensaje = 'Registro eliminado...';
  ELSEIF modo = 'C' THEN
    SELECT t.IdIngrediente, t.DescripcionEnvoltura FROM Tab_EnvolturaIngredientes t WHERE t.IdEnvoltura = IdEnvoltura;
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_EnvolturaIngredientes(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdEnvolturaIngrediente, t.IdIngrediente, t.IdEnvoltura, t.DescripcionEnvoltura, t.IdUnidad, t.Cantidad
    FROM Tab_EnvolturaIngredientes t WHERE vBuscar = '' OR t.IdEnvolturaIngrediente = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_EnvolturaIngredientes()
BEGIN
  SELECT t.IdEnvolturaIngrediente, t.IdIngrediente, t.IdEnvoltura, t.DescripcionEnvoltura, t.IdUnidad, t.Cantidad
    FROM Tab_EnvolturaIngredientes t;
END//

-- HandrollIngredientes -------------------------------------------------------------------------------
CREATE TABLE Tab_HandrollIngredientes (
  IdHandrollIngrediente INT AUTO_INCREMENT PRIMARY KEY,
  IdIngrediente INT NOT NULL,
  IdHandroll INT NOT NULL,
  DescripcionHandroll VARCHAR(100) NOT NULL
)//

CREATE PROCEDURE sp_iudc_Tab_HandrollIngredientes(IN modo CHAR(1), IN IdHandrollIngrediente INT, IN IdIngrediente INT,
  IN DescripcionHandroll VARCHAR(100), IN IdHandroll INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_HandrollIngredientes (IdIngrediente, IdHandroll, DescripcionHandroll)
      VALUES (IdIngrediente, IdHandroll, DescripcionHandroll);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_HandrollIngredientes t SET t.IdIngrediente = IdIngrediente, t.IdHandroll = IdHandroll,
      t.DescripcionHandroll = DescripcionHandroll WHERE t.IdHandrollIngrediente = IdHandrollIngrediente;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_HandrollIngredientes t WHERE t.IdHandrollIngrediente = IdHandrollIngrediente;
    SET mensaje = 'Registro eliminado...';
  ELSEIF modo = 'C' THEN
    SELECT t.IdHandroll, t.DescripcionHandroll FROM Tab_HandrollIngredientes t WHERE t.IdHandroll = IdHandroll;
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_HandrollIngredientes(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdHandrollIngrediente, t.IdIngrediente, t.IdHandroll, t.DescripcionHandroll FROM Tab_HandrollIngredientes t
    WHERE vBuscar = '' OR t.IdHandrollIngrediente = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_HandrollIngredientes()
BEGIN
  SELECT t.IdHandrollIngrediente, t.IdIngrediente, t.IdHandroll, t.DescripcionHandroll FROM Tab_HandrollIngredientes t;
END//

-- InventarioIngredientes -----------------------------------------------------------------------------
CREATE TABLE Tab_InventarioIngredientes (
  codInventario INT AUTO_INCREMENT PRIMARY KEY,
  idProveedor INT NOT NULL,
  idIngrediente INT NOT NULL,
  iCodUnidad INT NOT NULL,
  costoUnitario INT NOT NULL,
  cantidad DECIMAL(10,2) NOT NULL,
  valorEnInventario INT NOT NULL,
  dFechaInventario DATETIME NOT NULL
)//

CREATE PROCEDURE sp_iudc_Tab_InventarioIngredientes(IN modo CHAR(1), IN codInventario INT, IN idProveedor INT, IN idIngrediente INT,
  IN iCodUnidad INT, IN costoUnitario INT, IN cantidad DECIMAL(10,2), IN valorEnInventario INT, IN dFechaInventario DATETIME,
  OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_InventarioIngredientes (idProveedor, idIngrediente, iCodUnidad, costoUnitario, cantidad, valorEnInventario,
      dFechaInventario) VALUES (idProveedor, idIngrediente, iCodUnidad, costoUnitario, cantidad, valorEnInventario, dFechaInventario);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_InventarioIngredientes t SET t.idProveedor = idProveedor, t.idIngrediente = idIngrediente, t.iCodUnidad = iCodUnidad,
      t.costoUnitario = costoUnitario, t.cantidad = cantidad, t.valorEnInventario = valorEnInventario,
      t.dFechaInventario = dFechaInventario WHERE t.codInventario = codInventario;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_InventarioIngredientes t WHERE t.codInventario = codInventario;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_InventarioIngredientes(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.codInventario, t.idProveedor, t.idIngrediente, t.iCodUnidad, t.costoUnitario, t.cantidad, t.valorEnInventario,
    t.dFechaInventario FROM Tab_InventarioIngredientes t WHERE vBuscar = '' OR t.codInventario = vBuscar;
END//

CREATE PROCEDURE sp_b_Tab_InventarioxIngrediente(IN idIngrediente INT)
BEGIN
  SELECT t.codInventario, t.idProveedor, t.idIngrediente, t.iCodUnidad, t.costoUnitario, t.cantidad, t.valorEnInventario,
    t.dFechaInventario FROM Tab_InventarioIngredientes t WHERE t.idIngrediente = idIngrediente;
END//

-- Pedido ---------------------------------------------------------------------------------------------
CREATE TABLE Tab_Pedido (
  IdPedido INT AUTO_INCREMENT PRIMARY KEY,
  FechaPedido DATETIME NOT NULL,
  TotalPedido INT NOT NULL
)//

CREATE PROCEDURE sp_iudc_Tab_Pedido(IN modo CHAR(1), IN IdPedido INT, IN FechaPedido DATETIME, IN TotalPedido INT,
  OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Pedido (FechaPedido, TotalPedido) VALUES (FechaPedido, TotalPedido);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Pedido t SET t.FechaPedido = FechaPedido, t.TotalPedido = TotalPedido WHERE t.IdPedido = IdPedido;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Pedido t WHERE t.IdPedido = IdPedido;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Pedido(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdPedido, t.FechaPedido, t.TotalPedido FROM Tab_Pedido t WHERE vBuscar = '' OR t.IdPedido = vBuscar;
END//

-- DetallePedido --------------------------------------------------------------------------------------
CREATE TABLE Tab_DetallePedido (
  IdDetallePedido INT AUTO_INCREMENT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL,
  Cantidad VARCHAR(50) NOT NULL,
  Total INT NOT NULL,
  idPedido INT NOT NULL
)//

CREATE PROCEDURE sp_iudc_Tab_DetallePedido(IN modo CHAR(1), IN IdDetallePedido INT, IN Descripcion VARCHAR(100),
  IN Cantidad VARCHAR(50), IN Total INT, IN idPedido INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_DetallePedido (Descripcion, Cantidad, Total, idPedido) VALUES (Descripcion, Cantidad, Total, idPedido);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_DetallePedido t SET t.Descripcion = Descripcion, t.Cantidad = Cantidad, t.Total = Total, t.idPedido = idPedido
      WHERE t.IdDetallePedido = IdDetallePedido;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_DetallePedido t WHERE t.IdDetallePedido = IdDetallePedido;
    SET mensaje = 'Registro eliminado...';
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_DetallePedido(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdDetallePedido, t.Descripcion, t.Cantidad, t.Total, t.idPedido FROM Tab_DetallePedido t
    WHERE vBuscar = '' OR t.IdDetallePedido = vBuscar;
END//

-- Usuarios -------------------------------------------------------------------------------------------
CREATE TABLE Tab_Usuarios (
  IdUsuario INT AUTO_INCREMENT PRIMARY KEY,
  NombreUsuario VARCHAR(100) NOT NULL,
  PassUsuario VARCHAR(100) NOT NULL,
  UsuarioActivo BOOLEAN NOT NULL,
  IdRol INT NOT NULL
)//

CREATE PROCEDURE sp_iudc_Tab_Usuarios(IN modo CHAR(1), IN IdUsuario INT, IN NombreUsuario VARCHAR(100), IN PassUsuario VARCHAR(100),
  IN UsuarioActivo BOOLEAN, IN IdRol INT, OUT mensaje VARCHAR(50))
BEGIN
  IF modo = 'I' THEN
    INSERT INTO Tab_Usuarios (NombreUsuario, PassUsuario, UsuarioActivo, IdRol) VALUES (NombreUsuario, PassUsuario, UsuarioActivo, IdRol);
    SET mensaje = 'Registro ingresado correctamente...';
  ELSEIF modo = 'U' THEN
    UPDATE Tab_Usuarios t SET t.NombreUsuario = NombreUsuario, t.PassUsuario = PassUsuario, t.UsuarioActivo = UsuarioActivo,
      t.IdRol = IdRol WHERE t.IdUsuario = IdUsuario;
    SET mensaje = 'Registro actualizado correctamente...';
  ELSEIF modo = 'D' THEN
    DELETE t FROM Tab_Usuarios t WHERE t.IdUsuario = IdUsuario;
    SET mensaje = 'Registro eliminado...';
  ELSEIF modo = 'C' THEN
    SELECT t.IdUsuario, t.NombreUsuario, t.PassUsuario, t.UsuarioActivo, t.IdRol FROM Tab_Usuarios t
      WHERE t.NombreUsuario = NombreUsuario AND BINARY t.PassUsuario = PassUsuario;
  END IF;
END//

CREATE PROCEDURE sp_b_Tab_Usuarios(IN cCampo VARCHAR(10), IN vBuscar VARCHAR(50))
BEGIN
  SELECT t.IdUsuario, t.NombreUsuario, t.PassUsuario, t.UsuarioActivo, t.IdRol FROM Tab_Usuarios t
    WHERE vBuscar = '' OR t.IdUsuario = vBuscar;
END//

CREATE PROCEDURE sp_c_Tab_Usuarios()
BEGIN
  SELECT t.IdUsuario, t.NombreUsuario, t.PassUsuario, t.UsuarioActivo, t.IdRol FROM Tab_Usuarios t;
END//

DELIMITER ;
