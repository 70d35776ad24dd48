/*
 * Lays out, fills and draws a panel of a drive's DI, AI and DO ports, and maps mouse points to
 * those ports. Attach reads the port counts and parameter addresses from the drive's I/O feature
 * and builds one port item per port. LoadData then reads a code or value for each address from an
 * IOConfigData and stores both the number and its display text on those items.
 * DrawParameters_Update computes every rectangle from one outer rectangle and hands each port its
 * row; Draw paints from those rectangles, and the Search methods hit-test the same rows to move
 * focus or selection. Calls therefore need the order Attach, then LoadData and
 * DrawParameters_Update, then Draw or the searches, because the port lists and rectangles stay
 * empty until then.
 */
using System;
using System.Collections.Generic;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// Keeps three port lists ordered by port index, so index-based calls such as the SetErrorFlag
    /// methods reach the same port that LoadData filled from address slot i.
    /// </summary>
    public class IOConfigView
    {
        /// <summary>
        /// Stores the drive and rebuilds all three port lists. It must run before any other member,
        /// because every later loop walks these lists or is bounded by the counts set here. Calling
        /// it again discards the old items, along with their loaded codes, error flags, focus,
        /// selection and rectangles.
        /// </summary>
        public void Attach(DriveInfo drvInfo)
        {
            // Stored first because each Load*PortItems call below returns at once while theDrvInfo
            // is null, and reads its address tables through it.
            theDrvInfo = drvInfo;

            // Attach DI
            theDICount = drvInfo.DrvFeature.IoCfg.DiConfig.DiCount;
            // The count field is assigned before the call because the loop inside is bounded by
            // theDICount rather than by the argument.
            LoadDIPortItems(theDICount);
            // Attach DO
            theDOCount = drvInfo.DrvFeature.IoCfg.DoConfig.DoCount;
            LoadDOPortItems(theDOCount);
            // Attach AI
            theAICount = drvInfo.DrvFeature.IoCfg.AiConfig.AiCount;
            // AI items take their addresses from a per-port GetAiInfo object instead of from
            // per-mode address arrays as DI and DO do.
            LoadAIPortItems(theAICount);
        }

        /// <summary>
        /// Fills the port items that Attach built. Ports are matched only by list position, so
        /// Attach must run first. The three passes write to separate lists, so running AI between
        /// DI and DO does not change the outcome.
        /// </summary>
        public void LoadData(IOConfigData ioData)
        {
            DI_LoadPortsData(ioData);
            AI_LoadPortsData(ioData);
            DO_LoadPortsData(ioData);
        }

        private void DI_LoadPortsData(IOConfigData ioData)
        {
            // Leaves the items untouched when no drive has been attached.
            if (theDrvInfo == null) return;

            byte[] dataBytes = null;
            UInt16 funcCode = 0;
            string funcText = "?";

            IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig diConfig = theDrvInfo.DrvFeature.IoCfg.DiConfig;
            // Three address tables, one per mode column. Entry i of each belongs to DI port i, so
            // each table must hold at least theDICount entries for the loop below.
            UInt16[] arrDI_P = diConfig.GetPModePnAddrItems();
            UInt16[] arrDI_S = diConfig.GetSModePnAddrItems();
            UInt16[] arrDI_T = diConfig.GetTModePnAddrItems();

            // On GSD700_ECT and GSD600_ECT drives, a code of 0 is shown as a bus input named after
            // the port index instead of being looked up. Other drives pass 0 to the name lookup
            // like any other code.
            if (theDrvInfo.IsGSD700_ECT() || theDrvInfo.IsGSD600_ECT())
            {
                // One pass per DI port, reading the P, S and T address of that port in turn.
                for (int i = 0; i < theDICount; i++)
                {
                    // Reset to "?" before each read, so a port whose address returns no bytes
                    // shows "?" rather than the text left from the previous column.
                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDI_P[i]);
                    if (dataBytes != null)
                    {
                        // Reads the first two bytes in the machine's byte order, so
                        // GetPortFuncCode must return at least two bytes. On a little-endian
                        // machine, bytes 0x05 0x00 give code 5.
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);

                        if (funcCode == 0)
                        {
                            // For example, port index 3 with code 0 shows "BUS_IN3".
                            funcText = "BUS_IN" + i.ToString();
                        }
                        else
                        {
                            funcText = IOConfigHelper.DI_PFuncName(funcCode);
                        }
                    }
                    // Code and text are written even when no bytes came back, so every item gets a
                    // value for each of its three columns.
                    theDIPortItems[i].PFuncCode = funcCode;
                    theDIPortItems[i].PFuncText = funcText;

                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDI_S[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);

                        if (funcCode == 0)
                        {
                            funcText = "BUS_IN" + i.ToString();
                        }
                        else
                        {
                            funcText = IOConfigHelper.DI_SFuncName(funcCode);
                        }
                    }
                    theDIPortItems[i].SFuncCode = funcCode;
                    theDIPortItems[i].SFuncText = funcText;

                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDI_T[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);

                        if (funcCode == 0)
                        {
                            funcText = "BUS_IN" + i.ToString();
                        }
                        else
                        {
                            funcText = IOConfigHelper.DI_TFuncName(funcCode);
                        }
                    }
                    theDIPortItems[i].TFuncCode = funcCode;
                    theDIPortItems[i].TFuncText = funcText;
                }
            }
            else
            {
                // Non-ECT path: the same three reads per port, but every code, including 0, goes
                // through the mode's name lookup.
                for (int i = 0; i < theDICount; i++)
                {
                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDI_P[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);
                        // The P, S and T columns each use their own lookup, so the same number can
                        // yield a different name in each column.
                        funcText = IOConfigHelper.DI_PFuncName(funcCode);
                    }
                    theDIPortItems[i].PFuncCode = funcCode;
                    theDIPortItems[i].PFuncText = funcText;

                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDI_S[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);
                        funcText = IOConfigHelper.DI_SFuncName(funcCode);
                    }
                    theDIPortItems[i].SFuncCode = funcCode;
                    theDIPortItems[i].SFuncText = funcText;

                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDI_T[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);
                        funcText = IOConfigHelper.DI_TFuncName(funcCode);
                    }
                    theDIPortItems[i].TFuncCode = funcCode;
                    theDIPortItems[i].TFuncText = funcText;
                }
            }
        }

        /// <summary>
        /// Reads seven values per AI port from the addresses in its AiInfo: the AI function code,
        /// three mode codes with their names, and the filter, bias and dead zone values with their
        /// decimal text.
        /// </summary>
        private void AI_LoadPortsData(IOConfigData ioData)
        {
            if (theDrvInfo == null) return;

            byte[] dataBytes = null;
            UInt16 funcCode = 0;

            IXRANEX.ProductInfo.Drive.Feature.DriveAIConfig aiConfig = theDrvInfo.DrvFeature.IoCfg.AiConfig;
            IXRANEX.ProductInfo.Drive.Feature.DriveAIInfo aiInfo = null;

            // Unlike the DI and DO loaders, each field here is assigned only when its read returns
            // bytes. A missing value leaves whatever the item held before, and no "?" placeholder
            // is set.
            for (int i = 0; i < theAICount; i++)
            {
                aiInfo = aiConfig.GetAiInfo(i);
                // A port without AI info is skipped entirely; LoadAIPortItems likewise leaves that
                // index's addresses unset.
                if (aiInfo == null) continue;

                dataBytes = ioData.GetPortFuncCode(aiInfo.AiFuncPnAddr);
                if (dataBytes != null)
                {
                    funcCode = BitConverter.ToUInt16(dataBytes, 0);
                    // The AI function code is stored without a display text, unlike the three mode
                    // codes that follow.
                    theAIPortItems[i].FuncCode = funcCode;
                }

                dataBytes = ioData.GetPortFuncCode(aiInfo.PFuncPnAddr);
                if (dataBytes != null)
                {
                    funcCode = BitConverter.ToUInt16(dataBytes, 0);
                    theAIPortItems[i].PFuncCode = funcCode;
                    // Each mode column uses its own AI lookup, mirroring the separate DI and DO
                    // lookups.
                    theAIPortItems[i].PFuncText = IOConfigHelper.AI_PFuncName(funcCode);
                }

                dataBytes = ioData.GetPortFuncCode(aiInfo.SFuncPnAddr);
                if (dataBytes != null)
                {
                    funcCode = BitConverter.ToUInt16(dataBytes, 0);
                    theAIPortItems[i].SFuncCode = funcCode;
                    theAIPortItems[i].SFuncText = IOConfigHelper.AI_SFuncName(funcCode);
                }

                dataBytes = ioData.GetPortFuncCode(aiInfo.TFuncPnAddr);
                if (dataBytes != null)
                {
                    funcCode = BitConverter.ToUInt16(dataBytes, 0);
                    theAIPortItems[i].TFuncCode = funcCode;
                    theAIPortItems[i].TFuncText = IOConfigHelper.AI_TFuncName(funcCode);
                }

                UInt16 value16;

                dataBytes = ioData.GetPortFuncCode(aiInfo.AiFilterPnAddr);
                if (dataBytes != null)
                {
                    // Filter and dead zone are read as unsigned, so on a little-endian machine the
                    // bytes 0x38 0xFF read 65336 here.
                    value16 = BitConverter.ToUInt16(dataBytes, 0);
                    theAIPortItems[i].FilterValue = value16;
                    theAIPortItems[i].AiFilterText = value16.ToString();
                }

                dataBytes = ioData.GetPortFuncCode(aiInfo.AiBiasPnAddr);
                if (dataBytes != null)
                {
                    // The bias is the only signed value: the same bytes 0x38 0xFF read -200, and
                    // the text keeps the minus sign.
                    Int16 valueI16 = BitConverter.ToInt16(dataBytes, 0);
                    theAIPortItems[i].BiasValue = valueI16;
                    theAIPortItems[i].AiBiasText = valueI16.ToString();
                }

                dataBytes = ioData.GetPortFuncCode(aiInfo.AiDeadZonePnAddr);
                if (dataBytes != null)
                {
                    value16 = BitConverter.ToUInt16(dataBytes, 0);
                    theAIPortItems[i].DeadZoneValue = value16;
                    theAIPortItems[i].AiDeadZoneText = value16.ToString();
                }
            }
        }

        /// <summary>
        /// Mirrors the DI loader over the DO items, using the DO name lookups. On GSD700_ECT and
        /// GSD600_ECT drives, code 0 becomes "BUS_OUT" plus the index; port index 2 gives
        /// "BUS_OUT2".
        /// </summary>
        private void DO_LoadPortsData(IOConfigData ioData)
        {
            if (theDrvInfo == null) return;

            byte[] dataBytes = null;
            UInt16 funcCode = 0;
            string funcText = "?";

            IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig doConfig = theDrvInfo.DrvFeature.IoCfg.DoConfig;
            // As on the DI side, each table must hold at least theDOCount entries, and entry i
            // belongs to DO port i.
            UInt16[] arrDO_P = doConfig.GetPModePnAddrItems();
            UInt16[] arrDO_S = doConfig.GetSModePnAddrItems();
            UInt16[] arrDO_T = doConfig.GetTModePnAddrItems();

            if (theDrvInfo.IsGSD700_ECT() || theDrvInfo.IsGSD600_ECT())
            {
                for (int i = 0; i < theDOCount; i++)
                {
                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDO_P[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);

                        if (funcCode == 0)
                        {
                            funcText = "BUS_OUT" + i.ToString();
                        }
                        else
                        {
                            funcText = IOConfigHelper.DO_PFuncName(funcCode);
                        }
                    }
                    theDOPortItems[i].PFuncCode = funcCode;
                    theDOPortItems[i].PFuncText = funcText;

                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDO_S[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);

                        if (funcCode == 0)
                        {
                            funcText = "BUS_OUT" + i.ToString();
                        }
                        else
                        {
                            funcText = IOConfigHelper.DO_SFuncName(funcCode);
                        }
                    }
                    theDOPortItems[i].SFuncCode = funcCode;
                    theDOPortItems[i].SFuncText = funcText;

                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDO_T[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);

                        if (funcCode == 0)
                        {
                            funcText = "BUS_OUT" + i.ToString();
                        }
                        else
                        {
                            funcText = IOConfigHelper.DO_TFuncName(funcCode);
                        }
                    }
                    theDOPortItems[i].TFuncCode = funcCode;
                    theDOPortItems[i].TFuncText = funcText;
                }
            }
            else
            {
                // Non-ECT path: code 0 is looked up like any other code, and missing bytes give
                // "?".
                for (int i = 0; i < theDOCount; i++)
                {
                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDO_P[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);
                        funcText = IOConfigHelper.DO_PFuncName(funcCode);
                    }
                    theDOPortItems[i].PFuncCode = funcCode;
                    theDOPortItems[i].PFuncText = funcText;

                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDO_S[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);
                        funcText = IOConfigHelper.DO_SFuncName(funcCode);
                    }
                    theDOPortItems[i].SFuncCode = funcCode;
                    theDOPortItems[i].SFuncText = funcText;

                    funcText = "?";
                    dataBytes = ioData.GetPortFuncCode(arrDO_T[i]);
                    if (dataBytes != null)
                    {
                        funcCode = BitConverter.ToUInt16(dataBytes, 0);
                        funcText = IOConfigHelper.DO_TFuncName(funcCode);
                    }
                    theDOPortItems[i].TFuncCode = funcCode;
                    theDOPortItems[i].TFuncText = funcText;
                }
            }
        }

        /// <summary>
        /// Clears the P error flag on every DI port. DIPort_PFunc_SetErrorFlag then marks single
        /// ports by index.
        /// </summary>
        public void DIPort_PFunc_ClearErrorFlag()
        {
            foreach (IOConfigViewDIPort port in theDIPortItems)
            {
                port.PHasError = false;
            }
        }

        /// <summary>
        /// Index is the position in theDIPortItems, which equals the DI port number. An index at or
        /// beyond the list count is ignored without error.
        /// </summary>
        public void DIPort_PFunc_SetErrorFlag(int index, bool hasError)
        {
            if (index < theDIPortItems.Count)
            {
                theDIPortItems[index].PHasError = hasError;
            }
        }

        /// <summary>
        /// Each mode column keeps its own flag, so clearing S leaves the P and T flags as they
        /// were.
        /// </summary>
        public void DIPort_SFunc_ClearErrorFlag()
        {
            foreach (IOConfigViewDIPort port in theDIPortItems)
            {
                port.SHasError = false;
            }
        }

        public void DIPort_SFunc_SetErrorFlag(int index, bool hasError)
        {
            if (index < theDIPortItems.Count)
            {
                theDIPortItems[index].SHasError = hasError;
            }
        }

        public void DIPort_TFunc_ClearErrorFlag()
        {
            foreach (IOConfigViewDIPort port in theDIPortItems)
            {
                port.THasError = false;
            }
        }

        public void DIPort_TFunc_SetErrorFlag(int index, bool hasError)
        {
            if (index < theDIPortItems.Count)
            {
                theDIPortItems[index].THasError = hasError;
            }
        }

        /// <summary>
        /// The DO flag methods follow the same pattern on theDOPortItems, with the same index rule
        /// and one flag per mode column.
        /// </summary>
        public void DOPort_PFunc_ClearErrorFlag()
        {
            foreach (IOConfigViewDOPort port in theDOPortItems)
            {
                port.PHasError = false;
            }
        }

        public void DOPort_PFunc_SetErrorFlag(int index, bool hasError)
        {
            if (index < theDOPortItems.Count)
            {
                theDOPortItems[index].PHasError = hasError;
            }
        }

        public void DOPort_SFunc_ClearErrorFlag()
        {
            foreach (IOConfigViewDOPort port in theDOPortItems)
            {
                port.SHasError = false;
            }
        }

        public void DOPort_SFunc_SetErrorFlag(int index, bool hasError)
        {
            if (index < theDOPortItems.Count)
            {
                theDOPortItems[index].SHasError = hasError;
            }
        }

        public void DOPort_TFunc_ClearErrorFlag()
        {
            foreach (IOConfigViewDOPort port in theDOPortItems)
            {
                port.THasError = false;
            }
        }

        /// <summary>
        /// Sets only the T flag of one DO port; an index at or beyond the DO count is ignored.
        /// </summary>
        public void DOPort_TFunc_SetErrorFlag(int index, bool hasError)
        {
            if (index < theDOPortItems.Count)
            {
                theDOPortItems[index].THasError = hasError;
            }
        }

        /// <summary>
        /// Builds one DI item per port with its name and three mode addresses. The loop is bounded
        /// by theDICount, which Attach sets just before calling.
        /// </summary>
        private void LoadDIPortItems(int diCount)
        {
            if (theDrvInfo == null) return;

            IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig diConfig = theDrvInfo.DrvFeature.IoCfg.DiConfig;
            UInt16[] arrDI_P = diConfig.GetPModePnAddrItems();
            UInt16[] arrDI_S = diConfig.GetSModePnAddrItems();
            UInt16[] arrDI_T = diConfig.GetTModePnAddrItems();
            // PlcX addresses are always fetched but are only used when PlcXEnabled is true.
            UInt16[] arrDI_ENPlcX = diConfig.GetPlcXPnAddrItems();

            // Cleared first so a repeated Attach replaces the items rather than appending to them,
            // keeping list index equal to port number.
            theDIPortItems.Clear();
            IOConfigViewDIPort newPort = null;
            for (int i = 0; i < theDICount; i++)
            {
                newPort = new IOConfigViewDIPort();
                newPort.Name = "DI" + i.ToString();
                newPort.PortText = newPort.Name;

                newPort.PAddress = arrDI_P[i];
                newPort.SAddress = arrDI_S[i];
                newPort.TAddress = arrDI_T[i];

                if (diConfig.PlcXEnabled)
                {
                    // The PLC_X suffix is the index in octal: port 8 is labelled "PLC_X10" and
                    // port 9 "PLC_X11", while Name stays decimal as "DI8". When PlcX is disabled,
                    // neither PlcXText nor PlcEnAddress is set.
                    newPort.PlcXText = "PLC_X" + Convert.ToString(i, 8);
                    newPort.PlcEnAddress = arrDI_ENPlcX[i];
                }

                theDIPortItems.Add(newPort);
            }
        }

        /// <summary>
        /// Same construction for DO ports, with PlcY in place of PlcX and octal PLC_Y labels; index
        /// 10 gives "PLC_Y12".
        /// </summary>
        private void LoadDOPortItems(int doCount)
        {
            if (theDrvInfo == null) return;

            IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig doConfig = theDrvInfo.DrvFeature.IoCfg.DoConfig;
            UInt16[] arrData_DO_P = doConfig.GetPModePnAddrItems();
            UInt16[] arrData_DO_S = doConfig.GetSModePnAddrItems();
            UInt16[] arrData_DO_T = doConfig.GetTModePnAddrItems();
            UInt16[] arrData_DO_ENPlcY = doConfig.GetPlcYPnAddrItems();

            theDOPortItems.Clear();
            IOConfigViewDOPort newPort = null;
            for (int i = 0; i < theDOCount; i++)
            {
                newPort = new IOConfigViewDOPort();
                newPort.Name = "DO" + i.ToString();
                newPort.PortText = newPort.Name;

                newPort.PAddress = arrData_DO_P[i];
                newPort.SAddress = arrData_DO_S[i];
                newPort.TAddress = arrData_DO_T[i];

                if (doConfig.PlcYEnabled)
                {
                    newPort.PlcYText = "PLC_Y" + Convert.ToString(i, 8);
                    newPort.PlcEnAddress = arrData_DO_ENPlcY[i];
                }

                theDOPortItems.Add(newPort);
            }
        }

        /// <summary>
        /// Builds the AI items. An item is added even when the info object is null, so the list
        /// length always equals theAICount and indexes stay aligned with port numbers.
        /// </summary>
        private void LoadAIPortItems(int aiCount)
        {
            if (theDrvInfo == null) return;

            theAIPortItems.Clear();
            IXRANEX.ProductInfo.Drive.Feature.DriveAIInfo aiInfo = null;
            IOConfigViewAIPort newPort = null;

            for (int i = 0; i < theAICount; i++)
            {
                newPort = new IOConfigViewAIPort();
                newPort.Name = "AI" + i.ToString();
                newPort.PortText = newPort.Name;

                aiInfo = theDrvInfo.DrvFeature.IoCfg.AiConfig.GetAiInfo(i);
                if (aiInfo != null)
                {
                    // Address holds the AI function address, the same one AI_LoadPortsData reads
                    // into FuncCode.
                    newPort.Address = aiInfo.AiFuncPnAddr;
                    newPort.PFuncPnAddr = aiInfo.PFuncPnAddr;
                    newPort.SFuncPnAddr = aiInfo.SFuncPnAddr;
                    newPort.TFuncPnAddr = aiInfo.TFuncPnAddr;

                    newPort.FilterAddress = aiInfo.AiFilterPnAddr;
                    newPort.BiasAddress = aiInfo.AiBiasPnAddr;
                    newPort.DeadZoneAddress = aiInfo.AiDeadZonePnAddr;
                }

                theAIPortItems.Add(newPort);
            }
        }


        /// <summary>
        /// Finds the port under pt, checking DI ports first, then AI, then DO, and returns the
        /// first hit or null. As a side effect, the hit port's focus moves to the sub-area under
        /// pt.
        /// </summary>
        public IOConfigViewPort SearchFocusedPort(System.Drawing.Point pt)
        {
            IOConfigViewPort port = SearchFocusedDIPort(pt);
            if (port != null) return port;
            port = SearchFocusedAIPort(pt);
            if (port != null) return port;
            port = SearchFocusedDOPort(pt);
            if (port != null) return port;

            return null;
        }

        /// <summary>
        /// Within a port, sub-areas are tested in the order PlcX, P, S, T, and the first hit wins.
        /// A point inside a port but in none of its sub-areas falls through to the next port.
        /// </summary>
        private IOConfigViewPort SearchFocusedDIPort(System.Drawing.Point pt)
        {
            foreach (IOConfigViewDIPort port in theDIPortItems)
            {
                if (port.HitTest(pt))
                {
                    if (port.HitTestPlcX(pt))
                    {
                        if (!port.PlcXFocused)
                        {
                            // ClearFocus before setting keeps one focused sub-area per port.
                            // FocusChanged is raised only when focus actually moves, and the port
                            // is returned either way. Only the hit port's focus is changed here.
                            port.ClearFocus();

                            port.PlcXFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestP(pt))
                    {
                        if (!port.PFocused)
                        {
                            port.ClearFocus();

                            port.PFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestS(pt))
                    {
                        if (!port.SFocused)
                        {
                            port.ClearFocus();

                            port.SFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestT(pt))
                    {
                        if (!port.TFocused)
                        {
                            port.ClearFocus();

                            port.TFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// AI order is filter, bias, dead zone, then P, S, T, so the value fields win over the mode
        /// fields wherever both contain pt.
        /// </summary>
        private IOConfigViewPort SearchFocusedAIPort(System.Drawing.Point pt)
        {
            foreach (IOConfigViewAIPort port in theAIPortItems)
            {
                if (port.HitTest(pt))
                {
                    if (port.HitTestAiFilter(pt))
                    {
                        if (!port.AiFilterFocused)
                        {
                            port.ClearFocus();

                            port.AiFilterFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestAiBias(pt))
                    {
                        if (!port.AiBiasFocused)
                        {
                            port.ClearFocus();

                            port.AiBiasFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestAiDeadZone(pt))
                    {
                        if (!port.AiDeadZoneFocused)
                        {
                            port.ClearFocus();

                            port.AiDeadZoneFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestP(pt))
                    {
                        if (!port.PFocused)
                        {
                            port.ClearFocus();

                            port.PFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestS(pt))
                    {
                        if (!port.SFocused)
                        {
                            port.ClearFocus();

                            port.SFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestT(pt))
                    {
                        if (!port.TFocused)
                        {
                            port.ClearFocus();

                            port.TFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// DO search checks PlcY before the P, S and T fields.
        /// </summary>
        private IOConfigViewPort SearchFocusedDOPort(System.Drawing.Point pt)
        {
            foreach (IOConfigViewDOPort port in theDOPortItems)
            {
                if (port.HitTest(pt))
                {
                    if (port.HitTestPlcY(pt))
                    {
                        if (!port.PlcYFocused)
                        {
                            port.ClearFocus();

                            port.PlcYFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestP(pt))
                    {
                        if (!port.PFocused)
                        {
                            port.ClearFocus();

                            port.PFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestS(pt))
                    {
                        if (!port.SFocused)
                        {
                            port.ClearFocus();

                            port.SFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestT(pt))
                    {
                        if (!port.TFocused)
                        {
                            port.ClearFocus();

                            port.TFocused = true;
                            port.FocusChanged = true;
                        }
                        return port;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same traversal as SearchFocusedPort, DI then AI then DO, but it moves the selection
        /// instead of focus, so each port tracks focus and selection separately.
        /// </summary>
        public IOConfigViewPort SearchSelectedPort(System.Drawing.Point pt)
        {
            IOConfigViewPort port = SearchSelectedDIPort(pt);
            if (port != null) return port;
            port = SearchSelectedAIPort(pt);
            if (port != null) return port;
            port = SearchSelectedDOPort(pt);
            if (port != null) return port;

            return null;
        }

        private IOConfigViewPort SearchSelectedDIPort(System.Drawing.Point pt)
        {
            foreach (IOConfigViewDIPort port in theDIPortItems)
            {
                if (port.HitTest(pt))
                {
                    if (port.HitTestPlcX(pt))
                    {
                        if (!port.PlcXSelected)
                        {
                            // ClearSelection first keeps one selected sub-area per port.
                            // SelectionChanged is set only when the selection moves.
                            port.ClearSelection();

                            port.PlcXSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestP(pt))
                    {
                        if (!port.PSelected)
                        {
                            port.ClearSelection();

                            port.PSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestS(pt))
                    {
                        if (!port.SSelected)
                        {
                            port.ClearSelection();

                            port.SSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestT(pt))
                    {
                        if (!port.TSelected)
                        {
                            port.ClearSelection();

                            port.TSelected = true;
                            port.SelectionChanged = true;

                        }
                        return port;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same precedence as the AI focus search: filter, bias and dead zone before P, S and T.
        /// </summary>
        private IOConfigViewPort SearchSelectedAIPort(System.Drawing.Point pt)
        {
            foreach (IOConfigViewAIPort port in theAIPortItems)
            {
                if (port.HitTest(pt))
                {
                    if (port.HitTestAiFilter(pt))
                    {
                        if (!port.AiFilterSelected)
                        {
                            port.ClearSelection();

                            port.AiFilterSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestAiBias(pt))
                    {
                        if (!port.AiBiasSelected)
                        {
                            port.ClearSelection();

                            port.AiBiasSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestAiDeadZone(pt))
                    {
                        if (!port.AiDeadZoneSelected)
                        {
                            port.ClearSelection();

                            port.AiDeadZoneSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }

                    if (port.HitTestP(pt))
                    {
                        if (!port.PSelected)
                        {
                            port.ClearSelection();

                            port.PSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestS(pt))
                    {
                        if (!port.SSelected)
                        {
                            port.ClearSelection();

                            port.SSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestT(pt))
                    {
                        if (!port.TSelected)
                        {
                            port.ClearSelection();

                            port.TSelected = true;
                            port.SelectionChanged = true;

                        }
                        return port;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// PlcY is tested before P, S and T, matching the DO focus search.
        /// </summary>
        private IOConfigViewPort SearchSelectedDOPort(System.Drawing.Point pt)
        {
            foreach (IOConfigViewDOPort port in theDOPortItems)
            {
                if (port.HitTest(pt))
                {
                    if (port.HitTestPlcY(pt))
                    {
                        if (!port.PlcYSelected)
                        {
                            port.ClearSelection();

                            port.PlcYSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestP(pt))
                    {
                        if (!port.PSelected)
                        {
                            port.ClearSelection();

                            port.PSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestS(pt))
                    {
                        if (!port.SSelected)
                        {
                            port.ClearSelection();

                            port.SSelected = true;
                            port.SelectionChanged = true;
                        }
                        return port;
                    }
                    if (port.HitTestT(pt))
                    {
                        if (!port.TSelected)
                        {
                            port.ClearSelection();

                            port.TSelected = true;
                            port.SelectionChanged = true;

                        }
                        return port;
                    }
                }
            }

            return null;
        }

        #region GUI Parameters
        /// <summary>
        /// Panel rectangles, recomputed by DrawParameters_Update and read by Draw. They stay empty
        /// until that method runs.
        /// </summary>
        System.Drawing.Rectangle backRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle drawRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle captionDrawRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle bodyDrawRect = new System.Drawing.Rectangle();

        /// <summary>
        /// Left-side rectangles used for the DI and AI rows. The port-row rectangles are moved down
        /// during layout, so afterwards they hold the position just past the last AI row.
        /// </summary>
        System.Drawing.Rectangle iDrawRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle iPortDrawRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle iPortDrawRectInner = new System.Drawing.Rectangle();
        System.Drawing.Rectangle iPortDrawRectOuter = new System.Drawing.Rectangle();

        /// <summary>
        /// Right-side rectangles used for the DO rows, laid out the same way.
        /// </summary>
        System.Drawing.Rectangle oDrawRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle oPortDrawRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle oPortDrawRectInner = new System.Drawing.Rectangle();
        System.Drawing.Rectangle oPortDrawRectOuter = new System.Drawing.Rectangle();

        /// <summary>
        /// Header texts drawn by Draw: the first three above the P, S and T columns on both sides,
        /// the last three above the AI filter, bias and dead zone fields.
        /// </summary>
        string pText = "位置模式";
        string sText = "速度模式";
        string tText = "转矩模式";
        string aiFilterText = "滤波时间";
        string aiBiasText = "偏置电压";
        string aiDeadZoneText = "死区范围";

        /// <summary>
        /// Header cells: a title strip beside the body split into three equal P, S and T cells,
        /// mirrored on the right side by the o rectangles.
        /// </summary>
        System.Drawing.Rectangle iTitleRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle iPTextRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle iSTextRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle iTTextRect = new System.Drawing.Rectangle();

        System.Drawing.Rectangle oTitleRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle oPTextRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle oSTextRect = new System.Drawing.Rectangle();
        System.Drawing.Rectangle oTTextRect = new System.Drawing.Rectangle();
        #endregion

        #region Domain Variables
        /// <summary>
        /// Set by Attach; every loader checks it for null before reading the I/O configuration.
        /// </summary>
        IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;

        /// <summary>
        /// Counts copied from the drive's I/O feature in Attach. Layout loops index the port lists
        /// up to these counts, which holds because Attach sets each count and builds its list
        /// together.
        /// </summary>
        int theDICount = 0;
        List<IOConfigViewDIPort> theDIPortItems = new List<IOConfigViewDIPort>();

        int theDOCount = 0;
        List<IOConfigViewDOPort> theDOPortItems = new List<IOConfigViewDOPort>();

        int theAICount = 0;
        List<IOConfigViewAIPort> theAIPortItems = new List<IOConfigViewAIPort>();
        #endregion

        /// <summary>
        /// Lays out the whole panel from rect and gives each port its row rectangles. For rect
        /// (0,0,920,620), drawRect becomes (10,10,900,600), the caption (10,10,900,24), and the
        /// body (310,34,300,576). The first DI row is (10,82,450,24), with outer part
        /// (10,82,300,24) and inner part (310,82,145,24). It must run after Attach, and again
        /// whenever rect changes, since ports keep the rectangles passed here.
        /// </summary>
        public void DrawParameters_Update(System.Drawing.Rectangle rect)
        {
            backRect = rect;

            drawRect = backRect;
            // A 10-pixel margin on every side.
            drawRect.Inflate(-10, -10);

            captionDrawRect = drawRect;
            captionDrawRect.Height = 24;

            bodyDrawRect = drawRect;
            bodyDrawRect.Height -= captionDrawRect.Height;
            // The body is a third of the width, centred below the caption: for a 900-wide drawRect
            // it is 300 wide and shifted right by (900-300)/2 = 300.
            bodyDrawRect.Width = (int)(drawRect.Width / 3f);
            bodyDrawRect.Offset((int)((drawRect.Width - bodyDrawRect.Width) / 2f), captionDrawRect.Height);

            iTitleRect = drawRect;
            iTitleRect.Height = 24;
            iTitleRect.Width = bodyDrawRect.Left - drawRect.Left;
            // The title strip sits 48 pixels below the top of drawRect, one row above the first
            // port row, and spans the space left of the body. In the example it is (10,58,300,24),
            // split into three 100-wide cells.
            iTitleRect.Offset(0, iTitleRect.Height * 2);
            int tWidth = (int)(iTitleRect.Width / 3f);
            iPTextRect = iTitleRect;
            iPTextRect.Width = tWidth;
            iSTextRect = iTitleRect;
            iSTextRect.Width = tWidth;
            iSTextRect.Offset(tWidth, 0);
            iTTextRect = iTitleRect;
            iTTextRect.Width = tWidth;
            iTTextRect.Offset(tWidth * 2, 0);

            iDrawRect = drawRect;
            iDrawRect.Width = drawRect.Width / 2;
            iDrawRect.Height -= captionDrawRect.Height;
            iDrawRect.Offset(0, captionDrawRect.Height);

            iPortDrawRect = iDrawRect;
            iPortDrawRect.Height = 24;
            // The first port row starts two row heights below the top of iDrawRect, directly under
            // the title strip.
            iPortDrawRect.Offset(0, iPortDrawRect.Height * 2);

            iPortDrawRectOuter = iPortDrawRect;
            // The outer part covers the gap from the row's left edge to the body. The inner part
            // starts at the body's left edge and spans half the body minus 5 pixels.
            iPortDrawRectOuter.Width = bodyDrawRect.Left - iPortDrawRect.Left;

            iPortDrawRectInner = iPortDrawRect;
            iPortDrawRectInner.Width = bodyDrawRect.Width / 2 - 5;
            iPortDrawRectInner.Offset(iPortDrawRectOuter.Width, 0);

            // Each DI row gets the current three rectangles, then all three move down one row
            // height. Rectangle is a value type, so the port keeps its own copy.
            for (int i = 0; i < theDICount; i++)
            {
                theDIPortItems[i].DrawParameters_Update(iPortDrawRect, iPortDrawRectInner, iPortDrawRectOuter);

                iPortDrawRect.Offset(0, iPortDrawRect.Height);
                iPortDrawRectInner.Offset(0, iPortDrawRect.Height);
                iPortDrawRectOuter.Offset(0, iPortDrawRect.Height);
            }

            // Three empty rows separate DI from AI; Draw uses the row just above the first AI row
            // for the filter, bias and dead zone headers. With 8 DI rows starting at y=82, the AI
            // rows start at 82 + 8*24 + 72 = 346.
            iPortDrawRect.Offset(0, iPortDrawRect.Height * 3);
            // AI rows get an inner part 20 pixels narrower than the whole body (280 in the
            // example), and the full row widens to outer plus inner, so AI fields can reach across
            // the body.
            iPortDrawRectInner.Width = bodyDrawRect.Width - 20;
            iPortDrawRectInner.Offset(0, iPortDrawRect.Height * 3);
            iPortDrawRectOuter.Offset(0, iPortDrawRect.Height * 3);
            iPortDrawRect.Width = iPortDrawRectInner.Width + iPortDrawRectOuter.Width;

            for (int i = 0; i < theAICount; i++)
            {
                theAIPortItems[i].DrawParameters_Update(iPortDrawRect, iPortDrawRectInner, iPortDrawRectOuter);

                iPortDrawRect.Offset(0, iPortDrawRect.Height);
                iPortDrawRectInner.Offset(0, iPortDrawRect.Height);
                iPortDrawRectOuter.Offset(0, iPortDrawRect.Height);
            }

            oDrawRect = drawRect;
            // The output area is the right half below the caption; in the example,
            // (460,34,450,576).
            oDrawRect.Width -= iDrawRect.Width;
            oDrawRect.Height -= captionDrawRect.Height;
            oDrawRect.Offset(iDrawRect.Width, captionDrawRect.Height);

            oTitleRect = drawRect;
            oTitleRect.Height = 24;
            oTitleRect.Width = drawRect.Right - bodyDrawRect.Right;
            // The right title strip is as wide as the gap from the body's right edge to drawRect's
            // right edge, and is pushed to the right end; in the example, (610,58,300,24).
            oTitleRect.Offset(drawRect.Width - oTitleRect.Width, oTitleRect.Height * 2);
            tWidth = (int)(oTitleRect.Width / 3f);
            oPTextRect = oTitleRect;
            oPTextRect.Width = tWidth;
            oSTextRect = oTitleRect;
            oSTextRect.Width = tWidth;
            oSTextRect.Offset(tWidth, 0);
            oTTextRect = oTitleRect;
            oTTextRect.Width = tWidth;
            oTTextRect.Offset(tWidth * 2, 0);

            oPortDrawRect = oDrawRect;
            oPortDrawRect.Height = 24;
            oPortDrawRect.Offset(0, oPortDrawRect.Height * 2);

            oPortDrawRectInner = oPortDrawRect;
            oPortDrawRectInner.Width = bodyDrawRect.Width / 2 - 5;
            // For DO rows, the inner part starts 6 pixels right of the output area's left edge,
            // and the outer part starts 7 pixels past the inner part's right edge. In the example,
            // inner is (466,82,145,24) and outer is (612,82,305,24).
            oPortDrawRectInner.Offset(6, 0);

            oPortDrawRectOuter = oPortDrawRect;
            oPortDrawRectOuter.Width = oPortDrawRect.Width - oPortDrawRectInner.Width;
            oPortDrawRectOuter.Offset(oPortDrawRectInner.Width + 7, 0);

            // DO rows step down one row height, like the DI rows.
            for (int i = 0; i < theDOCount; i++)
            {
                theDOPortItems[i].DrawParameters_Update(oPortDrawRect, oPortDrawRectInner, oPortDrawRectOuter);

                oPortDrawRect.Offset(0, oPortDrawRect.Height);
                oPortDrawRectInner.Offset(0, oPortDrawRect.Height);
                oPortDrawRectOuter.Offset(0, oPortDrawRect.Height);
            }
        }

        /// <summary>
        /// Paints in layer order from the rectangles of the last DrawParameters_Update: body,
        /// caption, left headers and DI ports, AI headers and ports, right headers and DO ports,
        /// then the outer border last.
        /// </summary>
        public void Draw(System.Drawing.Graphics g)
        {
            // One StringFormat is shared by all texts: vertical centring is set once, and
            // horizontal alignment before each text group. It is disposed at the end.
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.LineAlignment = System.Drawing.StringAlignment.Center;

            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.SteelBlue))
            {
                g.FillRectangle(System.Drawing.Brushes.LightSteelBlue, bodyDrawRect);

                g.DrawRectangle(pen, bodyDrawRect);
            }

            // The caption uses a 13-pixel bold font, and the other text a 12-pixel regular font;
            // both sizes are given in pixels.
            using (System.Drawing.Font font = new System.Drawing.Font("Arial", 13, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel))
            {
                sf.Alignment = System.Drawing.StringAlignment.Center;

                g.DrawString("驱动器", font, System.Drawing.Brushes.Black, captionDrawRect, sf);
            }

            // The same SteelBlue pen and font go to every port's Draw, so all ports share one
            // outline colour and text size.
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.SteelBlue))
            {
                using (System.Drawing.Font font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel))
                {
                    sf.Alignment = System.Drawing.StringAlignment.Center;

                    g.DrawString(pText, font, System.Drawing.Brushes.Black, iPTextRect, sf);
                    g.DrawString(sText, font, System.Drawing.Brushes.Black, iSTextRect, sf);
                    g.DrawString(tText, font, System.Drawing.Brushes.Black, iTTextRect, sf);

                    foreach (IOConfigViewDIPort port in theDIPortItems)
                    {
                        port.Draw(g, pen, font);
                    }

                    // AI headers are drawn only when at least one AI port exists. Each is placed
                    // one row height above the first AI port's filter, bias or dead zone
                    // rectangle, in the gap left by the layout.
                    if (theAIPortItems.Count > 0)
                    {
                        System.Drawing.Rectangle funcRect = theAIPortItems[0].AIFilterRect;
                        funcRect.Offset(0, -funcRect.Height);
                        g.DrawString(aiFilterText, font, System.Drawing.Brushes.Black, funcRect, sf);

                        funcRect = theAIPortItems[0].AIBiasRect;
                        funcRect.Offset(0, -funcRect.Height);
                        g.DrawString(aiBiasText, font, System.Drawing.Brushes.Black, funcRect, sf);

                        funcRect = theAIPortItems[0].AIDeadZoneRect;
                        funcRect.Offset(0, -funcRect.Height);
                        g.DrawString(aiDeadZoneText, font, System.Drawing.Brushes.Black, funcRect, sf);
                    }

                    foreach (IOConfigViewAIPort port in theAIPortItems)
                    {
                        port.Draw(g, pen, font);
                    }

                    sf.Alignment = System.Drawing.StringAlignment.Center;

                    g.DrawString(pText, font, System.Drawing.Brushes.Black, oPTextRect, sf);
                    g.DrawString(sText, font, System.Drawing.Brushes.Black, oSTextRect, sf);
                    g.DrawString(tText, font, System.Drawing.Brushes.Black, oTTextRect, sf);

                    foreach (IOConfigViewDOPort port in theDOPortItems)
                    {
                        port.Draw(g, pen, font);
                    }
                }
            }

            // A 3-pixel light gray border around the full rect passed to DrawParameters_Update,
            // not the inset drawRect.
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.LightGray, 3.0f))
            {
                g.DrawRectangle(pen, backRect);
            }

            sf.Dispose();
        }
    }
}
