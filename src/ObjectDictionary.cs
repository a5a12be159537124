/*
 * Holds a fixed table of CANopen object entries and answers questions about it. Each entry pairs
 * an index and subindex with a data type, group name, object name, access type and default value.
 * Every query walks the array from the first row and acts on the first row whose index and
 * subindex both match, so row order matters only if a pair were listed twice. Overloads that take
 * one packed int split it into a 16-bit index (low bits) and a subindex (upper bits), then forward
 * to the two-argument forms. A missing pair gives null, false, 0, an empty string or an error text
 * depending on the method. IsWithinLimits can also open a Windows Forms message box.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ElmeRen
{
    /// <summary>
    /// Nothing in the class is static. The table comes from an instance field initializer, so each
    /// ObjectDictionary gets its own array of newly constructed CanopenObject rows. Changing a row
    /// fetched from one instance therefore leaves other instances as they were.
    /// </summary>
    public class ObjectDictionary
    {
        /// <summary>
        /// Rows are grouped by index but not sorted, and indexes mix decimal and hex. For example,
        /// 24640 equals 0x6040, and the communication rows from 0x1003 onward sit after the 12287
        /// row. The linear scans do not depend on this order. In the 8192 Uart group, subindex 0 is
        /// a CONST count of 5 matching subindices 1 to 5. The Min position limit default uses
        /// unchecked((int)0x80000000) because that literal is a uint above int.MaxValue; the cast
        /// yields -2147483648. Supported drive modes defaults to 1+4+8+32+128, which is 173.
        /// </summary>
        public CanopenObject[] dictionary = {
                                                  new CanopenObject(0x1000, 0x00, DataType.UINT32, "", "Device Type", AccessType.RO, 131474),
                                                  new CanopenObject(0x1001, 0x00, DataType.UINT8, "", "Error Register", AccessType.RO, 0),
                                                  new CanopenObject(0x1018, 0x00, DataType.UINT8, "Identity Object", "number of Entries", AccessType.CONST, 4),
                                                  new CanopenObject(0x1018, 0x01, DataType.UINT32, "Identity Object", "Vendor-ID", AccessType.RO, 668),
                                                  new CanopenObject(0x1018, 0x02, DataType.UINT32, "Identity Object", "Product code", AccessType.RO, 0x116),
                                                  new CanopenObject(0x1018, 0x03, DataType.UINT32, "Identity Object", "Revision number", AccessType.RO, 0),
                                                  new CanopenObject(0x1018, 0x04, DataType.UINT32, "Identity Object", "Serial number", AccessType.RO, 0),
                                                  new CanopenObject(24640, 0x0, DataType.UINT16, "", "Controlword", AccessType.RW, 0),
                                                  new CanopenObject(24641, 0, DataType.UINT16, "", "Statusword", AccessType.RO, 0),
                                                  new CanopenObject(24672, 0, DataType.INT8, "", "Modes of operation", AccessType.RW, 1),
                                                  new CanopenObject(24673, 0, DataType.INT8, "", "Modes of operation display", AccessType.RO, 0),
                                                  new CanopenObject(24683, 0x0, DataType.INT32, "", "Velocity demand value", AccessType.RO, 0),
                                                  new CanopenObject(24684, 0x0, DataType.INT32, "", "Velocity actual value", AccessType.RO, 0),
                                                  new CanopenObject(24689, 0x0, DataType.INT16, "", "Target torque", AccessType.RW, 0x0),
                                                  new CanopenObject(24711, 0, DataType.UINT32, "", "Torque slope", AccessType.RW, 10000),
                                                  new CanopenObject(24712, 0x0, DataType.INT16, "", "Torque profile type", AccessType.RW, 0),
                                                  new CanopenObject(24831, 0, DataType.INT32, "", "Target velocity", AccessType.RW, 0),
                                                  new CanopenObject(8192, 0x0, DataType.UINT8, "Uart configuration", "Number of entries", AccessType.CONST, 5),
                                                  new CanopenObject(8192, 0x1, DataType.UINT8, "Uart configuration", "Node ID", AccessType.RW, 32),
                                                  new CanopenObject(8192, 0x2, DataType.UINT8, "Uart configuration", "Baudrate", AccessType.RW, 0),
                                                  new CanopenObject(8192, 0x3, DataType.UINT8, "Uart configuration", "Daisy chain mode", AccessType.RW, 0),
                                                  new CanopenObject(8192, 0x4, DataType.UINT8, "Uart configuration", "Base format", AccessType.RW, 0),
                                                  new CanopenObject(8192, 0x5, DataType.UINT8, "Uart configuration", "Statusword mode", AccessType.RW, 1),
                                                  new CanopenObject(8448, 0x0, DataType.UINT8, "Phasing", "Number of entries", AccessType.CONST, 6),
                                                  new CanopenObject(8448, 0x1, DataType.UINT8, "Phasing", "Phasing type", AccessType.RW, 0),
                                                  new CanopenObject(8448, 0x2, DataType.UINT32, "Phasing", "Phasing time", AccessType.RW, 1000),
                                                  new CanopenObject(8448, 0x3, DataType.UINT32, "Phasing", "Phasing current", AccessType.RW, 500),
                                                  new CanopenObject(8448, 0x4, DataType.UINT8, "Phasing", "Phasing tolerance", AccessType.RW, 5),
                                                  new CanopenObject(8448, 0x5, DataType.UINT16, "Phasing", "Phasing initial rotor position", AccessType.RW, 0),
                                                  new CanopenObject(8448, 0x6, DataType.UINT16, "Phasing", "Phasing actual rotor position", AccessType.RO, 0),
                                                  new CanopenObject(8450, 0x0, DataType.UINT8, "Homing extra parameters", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(8450, 0x1, DataType.UINT16, "Homing extra parameters", "Total homing timeout", AccessType.RW, 8000),
                                                  new CanopenObject(8450, 0x2, DataType.UINT16, "Homing extra parameters", "Torque limit", AccessType.RW, 200),
                                                  new CanopenObject(8961, 0x0, DataType.UINT8, "", "Motor pair poles", AccessType.RW, 4),
                                                  new CanopenObject(8977, 0x0, DataType.UINT8, "", "Position encoder swap mode", AccessType.RW, 1),
                                                  new CanopenObject(8978, 0x0, DataType.UINT8, "", "Position encoder type", AccessType.RW, 2),
                                                  new CanopenObject(9216, 0x0, DataType.UINT8, "", "System polarity", AccessType.RW, 0),
                                                  new CanopenObject(9264, 0x0, DataType.UINT8, "", "Command reference source", AccessType.RW, 0),
                                                  new CanopenObject(9267, 0x0, DataType.UINT8, "Step and Direction cmd source", "Number of entries", AccessType.CONST, 1),
                                                  new CanopenObject(9267, 0x1, DataType.UINT32, "Step and Direction cmd source", "Step value", AccessType.RW, 1),
                                                  new CanopenObject(9268, 0x0, DataType.UINT8, "Analog input cmd source", "Number of entries", AccessType.CONST, 3),
                                                  new CanopenObject(9268, 0x1, DataType.UINT8, "Analog input cmd source", "Analog input used", AccessType.RW, 1),
                                                  new CanopenObject(9268, 0x2, DataType.UINT16, "Analog input cmd source", "Analog input offset", AccessType.RW, 2048),
                                                  new CanopenObject(9268, 0x3, DataType.UINT8, "Analog input cmd source", "Velocity deadband", AccessType.RW, 1),
                                                  new CanopenObject(9472, 0x0, DataType.UINT8, "Position control parameter set", "Number of entries", AccessType.CONST, 7),
                                                  new CanopenObject(9472, 0x1, DataType.UINT32, "Position control parameter set", "Proportional constant", AccessType.RW, 4000),
                                                  new CanopenObject(9472, 0x2, DataType.UINT32, "Position control parameter set", "Integral constant", AccessType.RW, 10),
                                                  new CanopenObject(9472, 0x3, DataType.UINT32, "Position control parameter set", "Derivative constant", AccessType.RW, 400000),
                                                  new CanopenObject(9472, 0x4, DataType.UINT32, "Position control parameter set", "Reserved", AccessType.CONST, 0),
                                                  new CanopenObject(9472, 0x5, DataType.UINT32, "Position control parameter set", "Velocity feedforward constant", AccessType.RW, 0),
                                                  new CanopenObject(9472, 0x6, DataType.UINT32, "Position control parameter set", "Acceleration feedforward constant", AccessType.RW, 0),
                                                  new CanopenObject(9472, 0x7, DataType.UINT32, "Position control parameter set", "Integral limit", AccessType.RW, 10),
                                                  new CanopenObject(9474, 0x0, DataType.UINT8, "Flux control parameter set", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(9474, 0x1, DataType.UINT16, "Flux control parameter set", "Proportional constant", AccessType.RW, 3000),
                                                  new CanopenObject(9474, 0x2, DataType.UINT16, "Flux control parameter set", "Integral constant", AccessType.RW, 300),
                                                  new CanopenObject(9475, 0x0, DataType.UINT8, "Torque control parameter set", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(9475, 0x1, DataType.UINT16, "Torque control parameter set", "Proportional constant", AccessType.RW, 3000),
                                                  new CanopenObject(9475, 0x2, DataType.UINT16, "Torque control parameter set", "Integral constant", AccessType.RW, 300),
                                                  new CanopenObject(9476, 0x0, DataType.UINT8, "Position control monitor", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(9476, 0x1, DataType.INT32, "Position control monitor", "Integral part", AccessType.RO, 0),
                                                  new CanopenObject(9476, 0x2, DataType.INT32, "Position control monitor", "Integral contribution", AccessType.RO, 0),
                                                  new CanopenObject(9480, 0x0, DataType.UINT8, "Spring torque compensation", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(9480, 0x1, DataType.INT16, "Spring torque compensation", "Spring torque offset", AccessType.RW, 0),
                                                  new CanopenObject(9480, 0x2, DataType.UINT32, "Spring torque compensation", "Spring offset position", AccessType.RW, 0),
                                                  new CanopenObject(9729, 0x0, DataType.INT16, "", "Current A", AccessType.RO, 0),
                                                  new CanopenObject(9730, 0x0, DataType.INT16, "", "Current B", AccessType.RO, 0),
                                                  new CanopenObject(9731, 0x0, DataType.INT16, "", "Current C", AccessType.RO, 0),
                                                  new CanopenObject(9732, 0x0, DataType.INT16, "", "Current Direct", AccessType.RO, 0),
                                                  new CanopenObject(9733, 0x0, DataType.INT16, "", "Current Quadrature", AccessType.RO, 0),
                                                  new CanopenObject(9986, 0x0, DataType.UINT8, "I2T parameters", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(9986, 0x1, DataType.UINT16, "I2T parameters", "Peak current", AccessType.RW, 1000),
                                                  new CanopenObject(9986, 0x2, DataType.UINT16, "I2T parameters", "Peak time", AccessType.RW, 1000),
                                                  new CanopenObject(10753, 0x0, DataType.UINT8, "Dedicated digital inputs", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(10753, 0x1, DataType.UINT16, "Dedicated digital inputs", "Polarity", AccessType.RW, 0),
                                                  new CanopenObject(10753, 0x2, DataType.UINT16, "Dedicated digital inputs", "Value", AccessType.RO, 0),
                                                  new CanopenObject(10754, 0x0, DataType.UINT8, "General digital input / output", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(10754, 0x1, DataType.UINT16, "General digital input / output", "Polarity", AccessType.RW, 0),
                                                  new CanopenObject(10754, 0x2, DataType.UINT16, "General digital input / output", "Value", AccessType.RW, 0),
                                                  new CanopenObject(10755, 0x0, DataType.UINT8, "Analog inputs", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(10755, 0x1, DataType.UINT32, "Analog inputs", "Analog input 1 value", AccessType.RO, 0),
                                                  new CanopenObject(10755, 0x2, DataType.UINT32, "Analog inputs", "Analog input 2 value", AccessType.RO, 0),
                                                  new CanopenObject(10756, 0x0, DataType.UINT8, "Analog output", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(10756, 0x1, DataType.UINT32, "Analog output", "Analog output 1 value", AccessType.RW, 0),
                                                  new CanopenObject(10756, 0x2, DataType.UINT32, "Analog output", "Analog output 2 value", AccessType.RW, 0),
                                                  new CanopenObject(10760, 0x0, DataType.UINT8, "Analog output automatic", "Number of entries", AccessType.CONST, 4),
                                                  new CanopenObject(10760, 0x1, DataType.UINT8, "Analog output automatic", "Mode enabled", AccessType.RW, 0),
                                                  new CanopenObject(10760, 0x2, DataType.INT32, "Analog output automatic", "Source register", AccessType.RW, 24692),
                                                  new CanopenObject(10760, 0x3, DataType.UINT8, "Analog output automatic", "Destination output", AccessType.RW, 1),
                                                  new CanopenObject(10760, 0x4, DataType.UINT32, "Analog output automatic", "Max represented value", AccessType.RW, 0x7FFFFFFF),
                                                  new CanopenObject(11264, 0, DataType.UINT8, "General purpouse registers", "Number of entries", AccessType.CONST, 100),
                                                  new CanopenObject(11264, 1, DataType.INT32, "General purpouse registers", "ACCUM", AccessType.RW, 0),
                                                  new CanopenObject(11264, 2, DataType.INT32, "General purpouse registers", "W2", AccessType.RW, 0),
                                                  new CanopenObject(11264, 3, DataType.INT32, "General purpouse registers", "W3", AccessType.RW, 0),
                                                  new CanopenObject(11264, 4, DataType.INT32, "General purpouse registers", "W4", AccessType.RW, 0),
                                                  new CanopenObject(11264, 5, DataType.INT32, "General purpouse registers", "W5", AccessType.RW, 0),
                                                  new CanopenObject(11264, 6, DataType.INT32, "General purpouse registers", "W6", AccessType.RW, 0),
                                                  new CanopenObject(11264, 7, DataType.INT32, "General purpouse registers", "W7", AccessType.RW, 0),
                                                  new CanopenObject(11264, 8, DataType.INT32, "General purpouse registers", "W8", AccessType.RW, 0),
                                                  new CanopenObject(11264, 9, DataType.INT32, "General purpouse registers", "W9", AccessType.RW, 0),
                                                  new CanopenObject(11264, 10, DataType.INT32, "General purpouse registers", "W10", AccessType.RW, 0),
                                                  new CanopenObject(11264, 11, DataType.INT32, "General purpouse registers", "W11", AccessType.RW, 0),
                                                  new CanopenObject(11264, 12, DataType.INT32, "General purpouse registers", "W12", AccessType.RW, 0),
                                                  new CanopenObject(11264, 13, DataType.INT32, "General purpouse registers", "W13", AccessType.RW, 0),
                                                  new CanopenObject(11264, 14, DataType.INT32, "General purpouse registers", "W14", AccessType.RW, 0),
                                                  new CanopenObject(11264, 15, DataType.INT32, "General purpouse registers", "W15", AccessType.RW, 0),
                                                  new CanopenObject(11264, 16, DataType.INT32, "General purpouse registers", "W16", AccessType.RW, 0),
                                                  new CanopenObject(11264, 17, DataType.INT32, "General purpouse registers", "W17", AccessType.RW, 0),
                                                  new CanopenObject(11264, 18, DataType.INT32, "General purpouse registers", "W18", AccessType.RW, 0),
                                                  new CanopenObject(11264, 19, DataType.INT32, "General purpouse registers", "W19", AccessType.RW, 0),
                                                  new CanopenObject(11264, 20, DataType.INT32, "General purpouse registers", "W20", AccessType.RW, 0),
                                                  new CanopenObject(11264, 21, DataType.INT32, "General purpouse registers", "W21", AccessType.RW, 0),
                                                  new CanopenObject(11264, 22, DataType.INT32, "General purpouse registers", "W22", AccessType.RW, 0),
                                                  new CanopenObject(11264, 23, DataType.INT32, "General purpouse registers", "W23", AccessType.RW, 0),
                                                  new CanopenObject(11264, 24, DataType.INT32, "General purpouse registers", "W24", AccessType.RW, 0),
                                                  new CanopenObject(11264, 25, DataType.INT32, "General purpouse registers", "W25", AccessType.RW, 0),
                                                  new CanopenObject(11264, 26, DataType.INT32, "General purpouse registers", "W26", AccessType.RW, 0),
                                                  new CanopenObject(11264, 27, DataType.INT32, "General purpouse registers", "W27", AccessType.RW, 0),
                                                  new CanopenObject(11264, 28, DataType.INT32, "General purpouse registers", "W28", AccessType.RW, 0),
                                                  new CanopenObject(11264, 29, DataType.INT32, "General purpouse registers", "W29", AccessType.RW, 0),
                                                  new CanopenObject(11264, 30, DataType.INT32, "General purpouse registers", "W30", AccessType.RW, 0),
                                                  new CanopenObject(11264, 31, DataType.INT32, "General purpouse registers", "W31", AccessType.RW, 0),
                                                  new CanopenObject(11264, 32, DataType.INT32, "General purpouse registers", "W32", AccessType.RW, 0),
                                                  new CanopenObject(11264, 33, DataType.INT32, "General purpouse registers", "W33", AccessType.RW, 0),
                                                  new CanopenObject(11264, 34, DataType.INT32, "General purpouse registers", "W34", AccessType.RW, 0),
                                                  new CanopenObject(11264, 35, DataType.INT32, "General purpouse registers", "W35", AccessType.RW, 0),
                                                  new CanopenObject(11264, 36, DataType.INT32, "General purpouse registers", "W36", AccessType.RW, 0),
                                                  new CanopenObject(11264, 37, DataType.INT32, "General purpouse registers", "W37", AccessType.RW, 0),
                                                  new CanopenObject(11264, 38, DataType.INT32, "General purpouse registers", "W38", AccessType.RW, 0),
                                                  new CanopenObject(11264, 39, DataType.INT32, "General purpouse registers", "W39", AccessType.RW, 0),
                                                  new CanopenObject(11264, 40, DataType.INT32, "General purpouse registers", "W40", AccessType.RW, 0),
                                                  new CanopenObject(11264, 41, DataType.INT32, "General purpouse registers", "W41", AccessType.RW, 0),
                                                  new CanopenObject(11264, 42, DataType.INT32, "General purpouse registers", "W42", AccessType.RW, 0),
                                                  new CanopenObject(11264, 43, DataType.INT32, "General purpouse registers", "W43", AccessType.RW, 0),
                                                  new CanopenObject(11264, 44, DataType.INT32, "General purpouse registers", "W44", AccessType.RW, 0),
                                                  new CanopenObject(11264, 45, DataType.INT32, "General purpouse registers", "W45", AccessType.RW, 0),
                                                  new CanopenObject(11264, 46, DataType.INT32, "General purpouse registers", "W46", AccessType.RW, 0),
                                                  new CanopenObject(11264, 47, DataType.INT32, "General purpouse registers", "W47", AccessType.RW, 0),
                                                  new CanopenObject(11264, 48, DataType.INT32, "General purpouse registers", "W48", AccessType.RW, 0),
                                                  new CanopenObject(11264, 49, DataType.INT32, "General purpouse registers", "W49", AccessType.RW, 0),
                                                  new CanopenObject(11264, 50, DataType.INT32, "General purpouse registers", "W50", AccessType.RW, 0),
                                                  new CanopenObject(11264, 51, DataType.INT32, "General purpouse registers", "W51", AccessType.RW, 0),
                                                  new CanopenObject(11264, 52, DataType.INT32, "General purpouse registers", "W52", AccessType.RW, 0),
                                                  new CanopenObject(11264, 53, DataType.INT32, "General purpouse registers", "W53", AccessType.RW, 0),
                                                  new CanopenObject(11264, 54, DataType.INT32, "General purpouse registers", "W54", AccessType.RW, 0),
                                                  new CanopenObject(11264, 55, DataType.INT32, "General purpouse registers", "W55", AccessType.RW, 0),
                                                  new CanopenObject(11264, 56, DataType.INT32, "General purpouse registers", "W56", AccessType.RW, 0),
                                                  new CanopenObject(11264, 57, DataType.INT32, "General purpouse registers", "W57", AccessType.RW, 0),
                                                  new CanopenObject(11264, 58, DataType.INT32, "General purpouse registers", "W58", AccessType.RW, 0),
                                                  new CanopenObject(11264, 59, DataType.INT32, "General purpouse registers", "W59", AccessType.RW, 0),
                                                  new CanopenObject(11264, 60, DataType.INT32, "General purpouse registers", "W60", AccessType.RW, 0),
                                                  new CanopenObject(11264, 61, DataType.INT32, "General purpouse registers", "W61", AccessType.RW, 0),
                                                  new CanopenObject(11264, 62, DataType.INT32, "General purpouse registers", "W62", AccessType.RW, 0),
                                                  new CanopenObject(11264, 63, DataType.INT32, "General purpouse registers", "W63", AccessType.RW, 0),
                                                  new CanopenObject(11264, 64, DataType.INT32, "General purpouse registers", "W64", AccessType.RW, 0),
                                                  new CanopenObject(11264, 65, DataType.INT32, "General purpouse registers", "W65", AccessType.RW, 0),
                                                  new CanopenObject(11264, 66, DataType.INT32, "General purpouse registers", "W66", AccessType.RW, 0),
                                                  new CanopenObject(11264, 67, DataType.INT32, "General purpouse registers", "W67", AccessType.RW, 0),
                                                  new CanopenObject(11264, 68, DataType.INT32, "General purpouse registers", "W68", AccessType.RW, 0),
                                                  new CanopenObject(11264, 69, DataType.INT32, "General purpouse registers", "W69", AccessType.RW, 0),
                                                  new CanopenObject(11264, 70, DataType.INT32, "General purpouse registers", "W70", AccessType.RW, 0),
                                                  new CanopenObject(11264, 71, DataType.INT32, "General purpouse registers", "W71", AccessType.RW, 0),
                                                  new CanopenObject(11264, 72, DataType.INT32, "General purpouse registers", "W72", AccessType.RW, 0),
                                                  new CanopenObject(11264, 73, DataType.INT32, "General purpouse registers", "W73", AccessType.RW, 0),
                                                  new CanopenObject(11264, 74, DataType.INT32, "General purpouse registers", "W74", AccessType.RW, 0),
                                                  new CanopenObject(11264, 75, DataType.INT32, "General purpouse registers", "W75", AccessType.RW, 0),
                                                  new CanopenObject(11264, 76, DataType.INT32, "General purpouse registers", "W76", AccessType.RW, 0),
                                                  new CanopenObject(11264, 77, DataType.INT32, "General purpouse registers", "W77", AccessType.RW, 0),
                                                  new CanopenObject(11264, 78, DataType.INT32, "General purpouse registers", "W78", AccessType.RW, 0),
                                                  new CanopenObject(11264, 79, DataType.INT32, "General purpouse registers", "W79", AccessType.RW, 0),
                                                  new CanopenObject(11264, 80, DataType.INT32, "General purpouse registers", "W80", AccessType.RW, 0),
                                                  new CanopenObject(11264, 81, DataType.INT32, "General purpouse registers", "W81", AccessType.RW, 0),
                                                  new CanopenObject(11264, 82, DataType.INT32, "General purpouse registers", "W82", AccessType.RW, 0),
                                                  new CanopenObject(11264, 83, DataType.INT32, "General purpouse registers", "W83", AccessType.RW, 0),
                                                  new CanopenObject(11264, 84, DataType.INT32, "General purpouse registers", "W84", AccessType.RW, 0),
                                                  new CanopenObject(11264, 85, DataType.INT32, "General purpouse registers", "W85", AccessType.RW, 0),
                                                  new CanopenObject(11264, 86, DataType.INT32, "General purpouse registers", "W86", AccessType.RW, 0),
                                                  new CanopenObject(11264, 87, DataType.INT32, "General purpouse registers", "W87", AccessType.RW, 0),
                                                  new CanopenObject(11264, 88, DataType.INT32, "General purpouse registers", "W88", AccessType.RW, 0),
                                                  new CanopenObject(11264, 89, DataType.INT32, "General purpouse registers", "W89", AccessType.RW, 0),
                                                  new CanopenObject(11264, 90, DataType.INT32, "General purpouse registers", "W90", AccessType.RW, 0),
                                                  new CanopenObject(11264, 91, DataType.INT32, "General purpouse registers", "W91", AccessType.RW, 0),
                                                  new CanopenObject(11264, 92, DataType.INT32, "General purpouse registers", "W92", AccessType.RW, 0),
                                                  new CanopenObject(11264, 93, DataType.INT32, "General purpouse registers", "W93", AccessType.RW, 0),
                                                  new CanopenObject(11264, 94, DataType.INT32, "General purpouse registers", "W94", AccessType.RW, 0),
                                                  new CanopenObject(11264, 95, DataType.INT32, "General purpouse registers", "W95", AccessType.RW, 0),
                                                  new CanopenObject(11264, 96, DataType.INT32, "General purpouse registers", "W96", AccessType.RW, 0),
                                                  new CanopenObject(11264, 97, DataType.INT32, "General purpouse registers", "W97", AccessType.RW, 0),
                                                  new CanopenObject(11264, 98, DataType.INT32, "General purpouse registers", "W98", AccessType.RW, 0),
                                                  new CanopenObject(11264, 99, DataType.INT32, "General purpouse registers", "W99", AccessType.RW, 0),
                                                  new CanopenObject(11264, 100, DataType.INT32, "General purpouse registers", "W100", AccessType.RW, 0),
                                                  new CanopenObject(11265, 0, DataType.UINT8, "Register commands", "Number of entries", AccessType.CONST, 23),
                                                  new CanopenObject(11265, 1, DataType.INT32, "Register commands", "Add constant to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 2, DataType.INT32, "Register commands", "Accumulator divide constant", AccessType.WO, 0),
                                                  new CanopenObject(11265, 3, DataType.INT32, "Register commands", "Xor constant to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 4, DataType.INT32, "Register commands", "Accumulator multiply constant", AccessType.WO, 0),
                                                  new CanopenObject(11265, 5, DataType.INT32, "Register commands", "And constant to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 6, DataType.INT32, "Register commands", "Or constant to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 7, DataType.INT32, "Register commands", "Subtract constant from accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 8, DataType.INT32, "Register commands", "Shift left accumulator by constant", AccessType.WO, 0),
                                                  new CanopenObject(11265, 9, DataType.INT32, "Register commands", "Shift right accumulator by constant", AccessType.WO, 0),
                                                  new CanopenObject(11265, 10, DataType.INT32, "Register commands", "Add register to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 11, DataType.INT32, "Register commands", "Accumulator divide register", AccessType.WO, 0),
                                                  new CanopenObject(11265, 12, DataType.INT32, "Register commands", "Xor register to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 13, DataType.INT32, "Register commands", "Accumulator multiply register", AccessType.WO, 0),
                                                  new CanopenObject(11265, 14, DataType.INT32, "Register commands", "And register to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 15, DataType.INT32, "Register commands", "Or register to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 16, DataType.INT32, "Register commands", "Subtract register from accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 17, DataType.INT32, "Register commands", "Shift left accumulator by register", AccessType.WO, 0),
                                                  new CanopenObject(11265, 18, DataType.INT32, "Register commands", "Shift right accumulator by register", AccessType.WO, 0),
                                                  new CanopenObject(11265, 19, DataType.INT32, "Register commands", "Absolute accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 20, DataType.INT32, "Register commands", "Accumulator complement", AccessType.WO, 0),
                                                  new CanopenObject(11265, 21, DataType.INT32, "Register commands", "Write accumulator to register", AccessType.WO, 0),
                                                  new CanopenObject(11265, 22, DataType.INT32, "Register commands", "Write register32 to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11265, 23, DataType.INT32, "Register commands", "Write register16 to accumulator", AccessType.WO, 0),
                                                  new CanopenObject(11266, 0, DataType.UINT8, "Sequence commands", "Number of entries", AccessType.CONST, 22),
                                                  new CanopenObject(11266, 1, DataType.INT32, "Sequence commands", "Do if i/o is \"Off\"", AccessType.WO, 0),
                                                  new CanopenObject(11266, 2, DataType.INT32, "Sequence commands", "Do if i/o is \"On\"", AccessType.WO, 0),
                                                  new CanopenObject(11266, 3, DataType.INT32, "Sequence commands", "End program", AccessType.WO, 0),
                                                  new CanopenObject(11266, 4, DataType.INT32, "Sequence commands", "If accumulator is below value", AccessType.WO, 0),
                                                  new CanopenObject(11266, 5, DataType.INT32, "Sequence commands", "If accumulator is higher value", AccessType.WO, 0),
                                                  new CanopenObject(11266, 6, DataType.INT32, "Sequence commands", "If accumulator is equal value", AccessType.WO, 0),
                                                  new CanopenObject(11266, 7, DataType.INT32, "Sequence commands", "If accumulator is unequal value", AccessType.WO, 0),
                                                  new CanopenObject(11266, 8, DataType.INT32, "Sequence commands", "If i/o is \"Off\"", AccessType.WO, 0),
                                                  new CanopenObject(11266, 9, DataType.INT32, "Sequence commands", "If i/o is \"On\"", AccessType.WO, 0),
                                                  new CanopenObject(11266, 10, DataType.INT32, "Sequence commands", "If bit of accumulator is set", AccessType.WO, 0),
                                                  new CanopenObject(11266, 11, DataType.INT32, "Sequence commands", "If bit of accumulator is clear", AccessType.WO, 0),
                                                  new CanopenObject(11266, 12, DataType.INT32, "Sequence commands", "Repeat", AccessType.WO, 0),
                                                  new CanopenObject(11266, 13, DataType.INT32, "Sequence commands", "Wait (miliseconds)", AccessType.WO, 0),
                                                  new CanopenObject(11266, 14, DataType.INT32, "Sequence commands", "Wait for Index", AccessType.WO, 0),
                                                  new CanopenObject(11266, 15, DataType.INT32, "Sequence commands", "Wait for i/o to be \"Off\"", AccessType.WO, 0),
                                                  new CanopenObject(11266, 16, DataType.INT32, "Sequence commands", "Wait for i/o to be \"On\"", AccessType.WO, 0),
                                                  new CanopenObject(11266, 17, DataType.INT32, "Sequence commands", "If analog is below", AccessType.WO, 0),
                                                  new CanopenObject(11266, 18, DataType.INT32, "Sequence commands", "If analog is higher", AccessType.WO, 0),
                                                  new CanopenObject(11266, 19, DataType.INT32, "Sequence commands", "If accumulator is below register", AccessType.WO, 0),
                                                  new CanopenObject(11266, 20, DataType.INT32, "Sequence commands", "If accumulator is higher register", AccessType.WO, 0),
                                                  new CanopenObject(11266, 21, DataType.INT32, "Sequence commands", "If accumulator is equal register", AccessType.WO, 0),
                                                  new CanopenObject(11266, 22, DataType.INT32, "Sequence commands", "If accumulator is unequal register", AccessType.WO, 0),
                                                  new CanopenObject(11267, 0, DataType.UINT8, "Learned position", "Number of entries", AccessType.CONST, 3),
                                                  new CanopenObject(11267, 1, DataType.UINT8, "Learned position", "Learn current position", AccessType.WO, 0),
                                                  new CanopenObject(11267, 2, DataType.UINT8, "Learned position", "Learn target position", AccessType.WO, 0),
                                                  new CanopenObject(11267, 3, DataType.UINT8, "Learned position", "Move index table position", AccessType.WO, 0),
                                                  new CanopenObject(11268, 0, DataType.UINT8, "Macro commands", "Number of entries", AccessType.CONST, 7),
                                                  new CanopenObject(11268, 1, DataType.INT32, "Macro commands", "Macro call", AccessType.WO, 0),
                                                  new CanopenObject(11268, 2, DataType.INT32, "Macro commands", "Return from macro call", AccessType.WO, 0),
                                                  new CanopenObject(11268, 3, DataType.INT32, "Macro commands", "Macro jump", AccessType.WO, 0),
                                                  new CanopenObject(11268, 4, DataType.INT32, "Macro commands", "Reset macros", AccessType.WO, 0),
                                                  new CanopenObject(11268, 5, DataType.INT32, "Macro commands", "Jump absolute", AccessType.WO, 0),
                                                  new CanopenObject(11268, 6, DataType.INT32, "Macro commands", "Jump relative", AccessType.WO, 0),
                                                  new CanopenObject(11268, 7, DataType.INT32, "Macro commands", "Unpush macro", AccessType.WO, 0),
                                                  new CanopenObject(11269, 0, DataType.UINT8, "Macro access", "Number of entries", AccessType.CONST, 4),
                                                  new CanopenObject(11269, 1, DataType.UINT8, "Macro access", "Macro number", AccessType.RW, 0),
                                                  new CanopenObject(11269, 2, DataType.UINT8, "Macro access", "Macro command", AccessType.RW, 0),
                                                  new CanopenObject(11269, 3, DataType.UINT64, "Macro access", "Command", AccessType.RW, 0),
                                                  new CanopenObject(11269, 4, DataType.UINT8, "Macro access", "Protected access", AccessType.RW, 0),
                                                  new CanopenObject(11270, 0, DataType.UINT8, "Timer access", "Number of entries", AccessType.CONST, 4),
                                                  new CanopenObject(11270, 1, DataType.UINT32, "Timer access", "Timer 1 (count up) value", AccessType.RW, 0),
                                                  new CanopenObject(11270, 2, DataType.UINT32, "Timer access", "Timer 2 (count up) value", AccessType.RW, 0),
                                                  new CanopenObject(11270, 3, DataType.UINT32, "Timer access", "Timer 3 (count down) value", AccessType.RW, 0),
                                                  new CanopenObject(11270, 4, DataType.UINT32, "Timer access", "Timer 4 (count down) value", AccessType.RW, 0),
                                                  new CanopenObject(11271, 0, DataType.UINT8, "Interrupt vector", "Number of entries", AccessType.CONST, 10),
                                                  new CanopenObject(11271, 1, DataType.UINT8, "Interrupt vector", "Interrupt 1 vector", AccessType.RW, 0),
                                                  new CanopenObject(11271, 2, DataType.UINT8, "Interrupt vector", "Interrupt 2 vector", AccessType.RW, 0),
                                                  new CanopenObject(11271, 3, DataType.UINT8, "Interrupt vector", "Interrupt 3 vector", AccessType.RW, 0),
                                                  new CanopenObject(11271, 4, DataType.UINT8, "Interrupt vector", "Interrupt 4 vector", AccessType.RW, 0),
                                                  new CanopenObject(11271, 5, DataType.UINT8, "Interrupt vector", "Interrupt 5 vector", AccessType.RW, 0),
                                                  new CanopenObject(11271, 6, DataType.UINT8, "Interrupt vector", "Interrupt 6 vector", AccessType.RW, 0),
                                                  new CanopenObject(11271, 7, DataType.UINT8, "Interrupt vector", "Interrupt 7 vector", AccessType.RW, 0),
                                                  new CanopenObject(11271, 8, DataType.UINT8, "Interrupt vector", "Interrupt 8 vector", AccessType.RW, 0),
                                                  new CanopenObject(11271, 9, DataType.UINT8, "Interrupt vector", "Interrupt 9 vector", AccessType.RW, 0),
                                                  new CanopenObject(11271, 10, DataType.UINT8, "Interrupt vector", "Interrupt 10 vector", AccessType.RW, 0),
                                                  new CanopenObject(11272, 0, DataType.UINT8, "Interrupt enable", "Number of entries", AccessType.CONST, 10),
                                                  new CanopenObject(11272, 1, DataType.UINT8, "Interrupt enable", "Interrupt 1 enabled", AccessType.RW, 0),
                                                  new CanopenObject(11272, 2, DataType.UINT8, "Interrupt enable", "Interrupt 2 enabled", AccessType.RW, 0),
                                                  new CanopenObject(11272, 3, DataType.UINT8, "Interrupt enable", "Interrupt 3 enabled", AccessType.RW, 0),
                                                  new CanopenObject(11272, 4, DataType.UINT8, "Interrupt enable", "Interrupt 4 enabled", AccessType.RW, 0),
                                                  new CanopenObject(11272, 5, DataType.UINT8, "Interrupt enable", "Interrupt 5 enabled", AccessType.RW, 0),
                                                  new CanopenObject(11272, 6, DataType.UINT8, "Interrupt enable", "Interrupt 6 enabled", AccessType.RW, 0),
                                                  new CanopenObject(11272, 7, DataType.UINT8, "Interrupt enable", "Interrupt 7 enabled", AccessType.RW, 0),
                                                  new CanopenObject(11272, 8, DataType.UINT8, "Interrupt enable", "Interrupt 8 enabled", AccessType.RW, 0),
                                                  new CanopenObject(11272, 9, DataType.UINT8, "Interrupt enable", "Interrupt 9 enabled", AccessType.RW, 0),
                                                  new CanopenObject(11272, 10, DataType.UINT8, "Interrupt enable", "Interrupt A enabled", AccessType.RW, 0),
                                                  new CanopenObject(11273, 0, DataType.UINT8, "Pointer access", "Number of entries", AccessType.CONST, 3),
                                                  new CanopenObject(11273, 1, DataType.INT32, "Pointer access", "Pointer to register", AccessType.RW, 0),
                                                  new CanopenObject(11273, 2, DataType.INT32, "Pointer access", "Content of register", AccessType.RW, 0),
                                                  new CanopenObject(11273, 3, DataType.INT32, "Pointer access", "Write content to register", AccessType.RW, 0),
                                                  new CanopenObject(11274, 0, DataType.UINT8, "Macro debug", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(11274, 1, DataType.UINT8, "Macro debug", "Actual macro number", AccessType.RO, 0),
                                                  new CanopenObject(11274, 2, DataType.UINT8, "Macro debug", "Actual command number", AccessType.RO, 0),
                                                  new CanopenObject(11344, 0, DataType.UINT8, "Monitor config", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(11344, 1, DataType.UINT16, "Monitor config", "Sampling rate", AccessType.RW, 0),
                                                  new CanopenObject(11344, 2, DataType.UINT8, "Monitor config", "Enable mode", AccessType.RW, 0),
                                                  new CanopenObject(11345, 0, DataType.UINT8, "Monitor result", "Number of entries", AccessType.CONST, 7),
                                                  new CanopenObject(11345, 1, DataType.UINT16, "Monitor result", "Max entry number", AccessType.RO, 250),
                                                  new CanopenObject(11345, 2, DataType.UINT8, "Monitor result", "Filled entry values", AccessType.RO, 0),
                                                  new CanopenObject(11345, 3, DataType.UINT16, "Monitor result", "Entry number", AccessType.RW, 0),
                                                  new CanopenObject(11345, 4, DataType.INT32, "Monitor result", "Actual entry table 1", AccessType.RO, 0),
                                                  new CanopenObject(11345, 5, DataType.INT32, "Monitor result", "Actual entry table 2", AccessType.RO, 0),
                                                  new CanopenObject(11345, 6, DataType.INT32, "Monitor result", "Actual entry table 3", AccessType.RO, 0),
                                                  new CanopenObject(11345, 7, DataType.INT32, "Monitor result", "Actual entry table 4", AccessType.RO, 0),
                                                  new CanopenObject(12033, 0x0, DataType.INT16, "", "Target duty", AccessType.RW, 0),
                                                  new CanopenObject(12034, 0x0, DataType.UINT16, "", "Dedicated digital value", AccessType.RO, 0),
                                                  new CanopenObject(12272, 0, DataType.UINT8, "Hardware configuration", "Number of entries", AccessType.CONST, 15),
                                                  new CanopenObject(12272, 1, DataType.UINT16, "Hardware configuration", "Current sensing resistor value", AccessType.RW, 100),
                                                  new CanopenObject(12272, 2, DataType.UINT16, "Hardware configuration", "Preamplifier gain", AccessType.RW, 3030),
                                                  new CanopenObject(12272, 3, DataType.UINT8, "Hardware configuration", "VGA available", AccessType.RW, 0),
                                                  new CanopenObject(12272, 4, DataType.UINT8, "Hardware configuration", "Temperature sensor available", AccessType.RW, 0),
                                                  new CanopenObject(12272, 5, DataType.INT32, "Hardware configuration", "Max absolute temperature", AccessType.RW, 72000),
                                                  new CanopenObject(12272, 6, DataType.INT32, "Hardware configuration", "Min absolute temperature", AccessType.RW, -20000),
                                                  new CanopenObject(12272, 7, DataType.UINT8, "Hardware configuration", "Vbus sensor available", AccessType.RW, 0),
                                                  new CanopenObject(12272, 8, DataType.UINT32, "Hardware configuration", "Max absolute voltage", AccessType.RW, 70000),
                                                  new CanopenObject(12272, 9, DataType.UINT32, "Hardware configuration", "Min absolute voltage", AccessType.RW, 10000),
                                                  new CanopenObject(12272, 10, DataType.UINT32, "Hardware configuration", "Nominal current (peak value)", AccessType.RW, 2000),
                                                  new CanopenObject(12272, 11, DataType.UINT32, "Hardware configuration", "Peak current (peak value)", AccessType.RW, 4000),
                                                  new CanopenObject(12272, 12, DataType.UINT32, "Hardware configuration", "Maximum peak time", AccessType.RW, 10000),
                                                  new CanopenObject(12272, 13, DataType.UINT32, "Hardware configuration", "Maximum current (peak value)", AccessType.RW, 4700),
                                                  new CanopenObject(12272, 14, DataType.UINT8, "Hardware configuration", "Stepper in 3phases available", AccessType.RW, 0),
                                                  new CanopenObject(12272, 15, DataType.UINT8, "Hardware configuration", "NVM available", AccessType.RW, 0),
                                                  new CanopenObject(12273, 0x0, DataType.INT32, "", "Hardware configuration pass", AccessType.WO, 0),
                                                  new CanopenObject(12287, 0x0, DataType.UINT32, "", "Reset device", AccessType.RW, 0),
                                                  new CanopenObject(0x1003, 0x00, DataType.UINT8, "Pre-defined Error Field", "number of errors", AccessType.RW, 0),
                                                  new CanopenObject(0x1003, 0x01, DataType.UINT32, "Pre-defined Error Field", "standard error field", AccessType.RO, 0),
                                                  new CanopenObject(0x1003, 0x02, DataType.UINT32, "Pre-defined Error Field", "standard error field", AccessType.RO, 0),
                                                  new CanopenObject(0x1003, 0x03, DataType.UINT32, "Pre-defined Error Field", "standard error field", AccessType.RO, 0),
                                                  new CanopenObject(0x1003, 0x04, DataType.UINT32, "Pre-defined Error Field", "standard error field", AccessType.RO, 0),
                                                  new CanopenObject(0x1005, 0x00, DataType.UINT32, "", "COB-ID SYNC", AccessType.RW, 0x80),
                                                  new CanopenObject(0x1006, 0x00, DataType.UINT32, "", "Communication Cycle Period", AccessType.RW, 0),
                                                  new CanopenObject(0x1007, 0x00, DataType.UINT32, "", "Sync Windows Length", AccessType.RW, 0),
                                                  new CanopenObject(0x1008, 0x00, DataType.VISIBLE_STRING, "", "Device name", AccessType.CONST, 0),
                                                  new CanopenObject(0x1009, 0x00, DataType.VISIBLE_STRING, "", "Hardware version", AccessType.CONST, 0),
                                                  new CanopenObject(0x100A, 0x00, DataType.VISIBLE_STRING, "", "Software version", AccessType.CONST, 0),
                                                  new CanopenObject(0x100C, 0x00, DataType.UINT16, "", "Guard Time", AccessType.RW, 0),
                                                  new CanopenObject(0x100D, 0x00, DataType.UINT8, "", "Life Time Factor", AccessType.RW, 0),
                                                  new CanopenObject(0x1010, 0x00, DataType.UINT8, "Store Parameters", "largest supported Sub-Index", AccessType.CONST, 3),
                                                  new CanopenObject(0x1010, 0x01, DataType.UINT32, "Store Parameters", "save all parameters", AccessType.RW, 0),
                                                  new CanopenObject(0x1010, 0x02, DataType.UINT32, "Store Parameters", "save communication parameters", AccessType.RW, 0),
                                                  new CanopenObject(0x1010, 0x03, DataType.UINT32, "Store Parameters", "save application parameters", AccessType.RW, 0),
                                                  new CanopenObject(0x1011, 0x00, DataType.UINT8, "Restore default parameters", "largest supported Sub-Index", AccessType.CONST, 3),
                                                  new CanopenObject(0x1011, 0x01, DataType.UINT32, "Restore default parameters", "restore all default para.", AccessType.RW, 0),
                                                  new CanopenObject(0x1011, 0x02, DataType.UINT32, "Restore default parameters", "restore comm. default para.", AccessType.RW, 0),
                                                  new CanopenObject(0x1011, 0x03, DataType.UINT32, "Restore default parameters", "restore app. default para.", AccessType.RW, 0),
                                                  new CanopenObject(0x1014, 0x00, DataType.UINT32, "", "COB-ID Emergency message", AccessType.RW, 160),
                                                  new CanopenObject(0x1017, 0x00, DataType.UINT16, "", "Producer Heartbeat Time", AccessType.RW, 0),
                                                  new CanopenObject(0x1200, 0x00, DataType.UINT8, "SSDO", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(0x1200, 0x01, DataType.UINT32, "SSDO", "COB-ID Client->Server", AccessType.RO, 0x620+0),
                                                  new CanopenObject(0x1200, 0x02, DataType.UINT32, "SSDO", "COB-ID Server->Client", AccessType.RO, 0x5A0+0),
                                                  new CanopenObject(0x1400, 0x00, DataType.UINT8, "RPDO 1", "largest subindex supported", AccessType.CONST, 3),
                                                  new CanopenObject(0x1400, 0x01, DataType.UINT32, "RPDO 1", "COB-Id used", AccessType.RW, 0x80000220),
                                                  new CanopenObject(0x1400, 0x02, DataType.UINT8, "RPDO 1", "transmission type", AccessType.RW, 255),
                                                  new CanopenObject(0x1400, 0x03, DataType.UINT16, "RPDO 1", "inhibit time", AccessType.RW, 0),
                                                  new CanopenObject(0x1401, 0x00, DataType.UINT8, "RPDO 2", "largest subindex supported", AccessType.CONST, 3),
                                                  new CanopenObject(0x1401, 0x01, DataType.UINT32, "RPDO 2", "COB-ID used", AccessType.RW, 0x80000320),
                                                  new CanopenObject(0x1401, 0x02, DataType.UINT8, "RPDO 2", "transmission type", AccessType.RW, 255),
                                                  new CanopenObject(0x1401, 0x03, DataType.UINT16, "RPDO 2", "Inhibit Time", AccessType.RW, 0),
                                                  new CanopenObject(0x1402, 0x00, DataType.UINT8, "RPDO 3", "largest subindex supported", AccessType.CONST, 3),
                                                  new CanopenObject(0x1402, 0x01, DataType.UINT32, "RPDO 3", "COB-ID used", AccessType.RW, 0x80000420),
                                                  new CanopenObject(0x1402, 0x02, DataType.UINT8, "RPDO 3", "transmission type", AccessType.RW, 255),
                                                  new CanopenObject(0x1402, 0x03, DataType.UINT16, "RPDO 3", "Inhibit Time", AccessType.RW, 0),
                                                  new CanopenObject(0x1403, 0x00, DataType.UINT8, "RPDO 4", "largest subindex supported", AccessType.CONST, 3),
                                                  new CanopenObject(0x1403, 0x01, DataType.UINT32, "RPDO 4", "COB-ID used", AccessType.RW, 0x80000520),
                                                  new CanopenObject(0x1403, 0x02, DataType.UINT8, "RPDO 4", "transmission type", AccessType.RW, 255),
                                                  new CanopenObject(0x1403, 0x03, DataType.UINT16, "RPDO 4", "Inhibit Time", AccessType.RW, 0),
                                                  new CanopenObject(0x1600, 0x00, DataType.UINT8, "RPDO 1 mapping parameter", "number of mapped objects", AccessType.RW, 1),
                                                  new CanopenObject(0x1600, 0x01, DataType.UINT32, "RPDO 1 mapping parameter", "PDO mapping 1. app. object", AccessType.RW, 0x60400010),
                                                  new CanopenObject(0x1600, 0x02, DataType.UINT32, "RPDO 1 mapping parameter", "PDO mapping 2. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1600, 0x03, DataType.UINT32, "RPDO 1 mapping parameter", "PDO mapping 3. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1600, 0x04, DataType.UINT32, "RPDO 1 mapping parameter", "PDO mapping 4. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1600, 0x05, DataType.UINT32, "RPDO 1 mapping parameter", "PDO mapping 5. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1600, 0x06, DataType.UINT32, "RPDO 1 mapping parameter", "PDO mapping 6. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1600, 0x07, DataType.UINT32, "RPDO 1 mapping parameter", "PDO mapping 7. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1600, 0x08, DataType.UINT32, "RPDO 1 mapping parameter", "PDO mapping 8. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1601, 0x00, DataType.UINT8, "RPDO 2 mapping parameter", "number of mapped objects", AccessType.RW, 2),
                                                  new CanopenObject(0x1601, 0x01, DataType.UINT32, "RPDO 2 mapping parameter", "PDO mapping 1. app. object", AccessType.RW, 0x60400010),
                                                  new CanopenObject(0x1601, 0x02, DataType.UINT32, "RPDO 2 mapping parameter", "PDO mapping 2. app. object", AccessType.RW, 0x60600008),
                                                  new CanopenObject(0x1601, 0x03, DataType.UINT32, "RPDO 2 mapping parameter", "PDO mapping 3. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1601, 0x04, DataType.UINT32, "RPDO 2 mapping parameter", "PDO mapping 4. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1601, 0x05, DataType.UINT32, "RPDO 2 mapping parameter", "PDO mapping 5. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1601, 0x06, DataType.UINT32, "RPDO 2 mapping parameter", "PDO mapping 6. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1601, 0x07, DataType.UINT32, "RPDO 2 mapping parameter", "PDO mapping 7. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1601, 0x08, DataType.UINT32, "RPDO 2 mapping parameter", "PDO mapping 8. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1602, 0x00, DataType.UINT8, "RPDO 3 mapping parameter", "number of mapped objects", AccessType.RW, 2),
                                                  new CanopenObject(0x1602, 0x01, DataType.UINT32, "RPDO 3 mapping parameter", "PDO mapping 1. app. object", AccessType.RW, 0x60400010),
                                                  new CanopenObject(0x1602, 0x02, DataType.UINT32, "RPDO 3 mapping parameter", "PDO mapping 2. app. object", AccessType.RW, 0x607A0020),
                                                  new CanopenObject(0x1602, 0x03, DataType.UINT32, "RPDO 3 mapping parameter", "PDO mapping 3. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1602, 0x04, DataType.UINT32, "RPDO 3 mapping parameter", "PDO mapping 4. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1602, 0x05, DataType.UINT32, "RPDO 3 mapping parameter", "PDO mapping 5. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1602, 0x06, DataType.UINT32, "RPDO 3 mapping parameter", "PDO mapping 6. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1602, 0x07, DataType.UINT32, "RPDO 3 mapping parameter", "PDO mapping 7. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1602, 0x08, DataType.UINT32, "RPDO 3 mapping parameter", "PDO mapping 8. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1603, 0x00, DataType.UINT8, "RPDO 4 mapping parameter", "number of mapped objects", AccessType.RW, 2),
                                                  new CanopenObject(0x1603, 0x01, DataType.UINT32, "RPDO 4 mapping parameter", "PDO mapping 1. app. object", AccessType.RW, 0x60400010),
                                                  new CanopenObject(0x1603, 0x02, DataType.UINT32, "RPDO 4 mapping parameter", "PDO mapping 2. app. object", AccessType.RW, 0x60FF0020),
                                                  new CanopenObject(0x1603, 0x03, DataType.UINT32, "RPDO 4 mapping parameter", "PDO mapping 3. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1603, 0x04, DataType.UINT32, "RPDO 4 mapping parameter", "PDO mapping 4. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1603, 0x05, DataType.UINT32, "RPDO 4 mapping parameter", "PDO mapping 5. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1603, 0x06, DataType.UINT32, "RPDO 4 mapping parameter", "PDO mapping 6. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1603, 0x07, DataType.UINT32, "RPDO 4 mapping parameter", "PDO mapping 7. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1603, 0x08, DataType.UINT32, "RPDO 4 mapping parameter", "PDO mapping 8. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1800, 0x00, DataType.UINT8, "TPDO 1", "largest subindex supported", AccessType.CONST, 5),
                                                  new CanopenObject(0x1800, 0x01, DataType.UINT32, "TPDO 1", "COB-ID used", AccessType.RW, 0x400001A0),
                                                  new CanopenObject(0x1800, 0x02, DataType.UINT8, "TPDO 1", "transmission type", AccessType.RW, 255),
                                                  new CanopenObject(0x1800, 0x03, DataType.UINT16, "TPDO 1", "inhibit time", AccessType.RW, 1000),
                                                  new CanopenObject(0x1800, 0x05, DataType.UINT16, "TPDO 1", "event timer", AccessType.RW, 0),
                                                  new CanopenObject(0x1801, 0x00, DataType.UINT8, "TPDO 2", "largest subindex supported", AccessType.CONST, 5),
                                                  new CanopenObject(0x1801, 0x01, DataType.UINT32, "TPDO 2", "COB-ID used", AccessType.RW, 0x400002A0),
                                                  new CanopenObject(0x1801, 0x02, DataType.UINT8, "TPDO 2", "transmission type", AccessType.RW, 255),
                                                  new CanopenObject(0x1801, 0x03, DataType.UINT16, "TPDO 2", "inhibit time", AccessType.RW, 1000),
                                                  new CanopenObject(0x1801, 0x05, DataType.UINT16, "TPDO 2", "event timer", AccessType.RW, 0),
                                                  new CanopenObject(0x1802, 0x00, DataType.UINT8, "TPDO 3", "largest subindex supported", AccessType.CONST, 5),
                                                  new CanopenObject(0x1802, 0x01, DataType.UINT32, "TPDO 3", "COB-ID used", AccessType.RW, 0x400003A0),
                                                  new CanopenObject(0x1802, 0x02, DataType.UINT8, "TPDO 3", "transmission type", AccessType.RW, 255),
                                                  new CanopenObject(0x1802, 0x03, DataType.UINT16, "TPDO 3", "inhibit time", AccessType.RW, 1000),
                                                  new CanopenObject(0x1802, 0x05, DataType.UINT16, "TPDO 3", "event timer", AccessType.RW, 0),
                                                  new CanopenObject(0x1803, 0x00, DataType.UINT8, "TPDO 4", "largest subindex supported", AccessType.CONST, 5),
                                                  new CanopenObject(0x1803, 0x01, DataType.UINT32, "TPDO 4", "COB-ID used", AccessType.RW, 0x400004A0),
                                                  new CanopenObject(0x1803, 0x02, DataType.UINT8, "TPDO 4", "transmission type", AccessType.RW, 255),
                                                  new CanopenObject(0x1803, 0x03, DataType.UINT16, "TPDO 4", "inhibit time", AccessType.RW, 1000),
                                                  new CanopenObject(0x1803, 0x05, DataType.UINT16, "TPDO 4", "event timer", AccessType.RW, 0),
                                                  new CanopenObject(0x1A00, 0x00, DataType.UINT8, "TPDO 1 mapping parameter", "number of mapped objects", AccessType.RW, 1),
                                                  new CanopenObject(0x1A00, 0x01, DataType.UINT32, "TPDO 1 mapping parameter", "PDO mapping 1. app. object", AccessType.RW, 0x60410010),
                                                  new CanopenObject(0x1A00, 0x02, DataType.UINT32, "TPDO 1 mapping parameter", "PDO mapping 2. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A00, 0x03, DataType.UINT32, "TPDO 1 mapping parameter", "PDO mapping 3. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A00, 0x04, DataType.UINT32, "TPDO 1 mapping parameter", "PDO mapping 4. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A00, 0x05, DataType.UINT32, "TPDO 1 mapping parameter", "PDO mapping 5. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A00, 0x06, DataType.UINT32, "TPDO 1 mapping parameter", "PDO mapping 6. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A00, 0x07, DataType.UINT32, "TPDO 1 mapping parameter", "PDO mapping 7. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A00, 0x08, DataType.UINT32, "TPDO 1 mapping parameter", "PDO mapping 8. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A01, 0x00, DataType.UINT8, "TPDO 2 mapping parameter", "number of mapped app. objects", AccessType.RW, 2),
                                                  new CanopenObject(0x1A01, 0x01, DataType.UINT32, "TPDO 2 mapping parameter", "PDO mapping 1. app. object", AccessType.RW, 0x60410010),
                                                  new CanopenObject(0x1A01, 0x02, DataType.UINT32, "TPDO 2 mapping parameter", "PDO mapping 2. app. object", AccessType.RW, 0x60610008),
                                                  new CanopenObject(0x1A01, 0x03, DataType.UINT32, "TPDO 2 mapping parameter", "PDO mapping 3. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A01, 0x04, DataType.UINT32, "TPDO 2 mapping parameter", "PDO mapping 4. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A01, 0x05, DataType.UINT32, "TPDO 2 mapping parameter", "PDO mapping 5. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A01, 0x06, DataType.UINT32, "TPDO 2 mapping parameter", "PDO mapping 6. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A01, 0x07, DataType.UINT32, "TPDO 2 mapping parameter", "PDO mapping 7. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A01, 0x08, DataType.UINT32, "TPDO 2 mapping parameter", "PDO mapping 8. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A02, 0x00, DataType.UINT8, "TPDO 3 mapping parameter", "number of mapped app. objects", AccessType.RW, 2),
                                                  new CanopenObject(0x1A02, 0x01, DataType.UINT32, "TPDO 3 mapping parameter", "PDO mapping 1. app. object", AccessType.RW, 0x60410010),
                                                  new CanopenObject(0x1A02, 0x02, DataType.UINT32, "TPDO 3 mapping parameter", "PDO mapping 2. app. object", AccessType.RW, 0x60640020),
                                                  new CanopenObject(0x1A02, 0x03, DataType.UINT32, "TPDO 3 mapping parameter", "PDO mapping 3. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A02, 0x04, DataType.UINT32, "TPDO 3 mapping parameter", "PDO mapping 4. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A02, 0x05, DataType.UINT32, "TPDO 3 mapping parameter", "PDO mapping 5. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A02, 0x06, DataType.UINT32, "TPDO 3 mapping parameter", "PDO mapping 6. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A02, 0x07, DataType.UINT32, "TPDO 3 mapping parameter", "PDO mapping 7. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A02, 0x08, DataType.UINT32, "TPDO 3 mapping parameter", "PDO mapping 8. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A03, 0x00, DataType.UINT8, "TPDO 4 mapping parameter", "number of mapped app. objects", AccessType.RW, 2),
                                                  new CanopenObject(0x1A03, 0x01, DataType.UINT32, "TPDO 4 mapping parameter", "PDO mapping 1. app. object", AccessType.RW, 0x60410010),
                                                  new CanopenObject(0x1A03, 0x02, DataType.UINT32, "TPDO 4 mapping parameter", "PDO mapping 2. app. object", AccessType.RW, 0x606C0020),
                                                  new CanopenObject(0x1A03, 0x03, DataType.UINT32, "TPDO 4 mapping parameter", "PDO mapping 3. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A03, 0x04, DataType.UINT32, "TPDO 4 mapping parameter", "PDO mapping 4. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A03, 0x05, DataType.UINT32, "TPDO 4 mapping parameter", "PDO mapping 5. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A03, 0x06, DataType.UINT32, "TPDO 4 mapping parameter", "PDO mapping 6. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A03, 0x07, DataType.UINT32, "TPDO 4 mapping parameter", "PDO mapping 7. app. object", AccessType.RW, 0),
                                                  new CanopenObject(0x1A03, 0x08, DataType.UINT32, "TPDO 4 mapping parameter", "PDO mapping 8. app. object", AccessType.RW, 0),
                                                  new CanopenObject(24639, 0, DataType.UINT16, "", "Error code", AccessType.RO, 0),
                                                  new CanopenObject(24674, 0x0, DataType.INT32, "", "Position demand value", AccessType.RO, 0),
                                                  new CanopenObject(24675, 0x0, DataType.INT32, "", "Position actual internal value", AccessType.RO, 0),
                                                  new CanopenObject(24676, 0x0, DataType.INT32, "", "Position actual value", AccessType.RO, 0),
                                                  new CanopenObject(24677, 0x0, DataType.UINT32, "", "Following error window", AccessType.RW, 0xFFFFFFFF),
                                                  new CanopenObject(24678, 0, DataType.UINT16, "", "Following error time out", AccessType.RW, 100),
                                                  new CanopenObject(24679, 0x0, DataType.UINT32, "", "Position window", AccessType.RW, 100),
                                                  new CanopenObject(24680, 0x0, DataType.UINT16, "", "Position window time", AccessType.RW, 10),
                                                  new CanopenObject(24685, 0, DataType.UINT16, "", "Velocity window", AccessType.RW, 1000),
                                                  new CanopenObject(24686, 0, DataType.UINT16, "", "Velocity window time", AccessType.RW, 10),
                                                  new CanopenObject(24687, 0x0, DataType.UINT16, "", "Velocity threshold", AccessType.RW, 1000),
                                                  new CanopenObject(24688, 0x0, DataType.UINT16, "", "Velocity threshold time", AccessType.RW, 100),
                                                  new CanopenObject(24690, 0x0, DataType.UINT16, "", "Max torque", AccessType.RW, 1000),
                                                  new CanopenObject(24691, 0x0, DataType.UINT16, "", "Max current", AccessType.RW, 400),
                                                  new CanopenObject(24692, 0x0, DataType.INT16, "", "Torque demand", AccessType.RO, 0x0),
                                                  new CanopenObject(24693, 0, DataType.UINT32, "", "Motor rated current", AccessType.RW, 1000),
                                                  new CanopenObject(24694, 0, DataType.UINT32, "", "Motor rated torque", AccessType.RW, 310),
                                                  new CanopenObject(24695, 0x0, DataType.INT16, "", "Torque actual value", AccessType.RO, 0x0),
                                                  new CanopenObject(24696, 0x0, DataType.INT16, "", "Current actual value", AccessType.RO, 0x0),
                                                  new CanopenObject(24698, 0x0, DataType.INT32, "", "Target position", AccessType.RW, 0x0),
                                                  new CanopenObject(24700, 0x0, DataType.INT32, "", "Home offset", AccessType.RW, 0),
                                                  new CanopenObject(24701, 0x0, DataType.UINT8, "Software position limit", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(24701, 0x1, DataType.INT32, "Software position limit", "Min position limit", AccessType.RW, unchecked((int)0x80000000)),
                                                  new CanopenObject(24701, 0x2, DataType.INT32, "Software position limit", "Max position limit", AccessType.RW, 0x7FFFFFFF),
                                                  new CanopenObject(24702, 0, DataType.UINT8, "", "Polarity", AccessType.RW, 0),
                                                  new CanopenObject(24703, 0, DataType.UINT32, "", "Max profile velocity", AccessType.RW, 2000 * 1000),
                                                  new CanopenObject(24704, 0x0, DataType.UINT32, "", "Max motor speed", AccessType.RW, 50 * 1000),
                                                  new CanopenObject(24705, 0x0, DataType.UINT32, "", "Profile velocity", AccessType.RW, 2000 * 1000),
                                                  new CanopenObject(24706, 0x0, DataType.UINT32, "", "End velocity", AccessType.RW, 0),
                                                  new CanopenObject(24707, 0x0, DataType.UINT32, "", "Profile acceleration", AccessType.RW, 7000 * 1000),
                                                  new CanopenObject(24708, 0x0, DataType.UINT32, "", "Profile deceleration", AccessType.RW, 7000 * 1000),
                                                  new CanopenObject(24709, 0x0, DataType.UINT32, "", "Quick stop deceleration", AccessType.RW, 7000 * 1000),
                                                  new CanopenObject(24710, 0x0, DataType.INT16, "", "Motion profile type", AccessType.RW, 0),
                                                  new CanopenObject(24719, 0x0, DataType.UINT32, "Position encoder resolution", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(24719, 0x1, DataType.UINT32, "Position encoder resolution", "Encoder increments", AccessType.RW, 10000*2),
                                                  new CanopenObject(24719, 0x2, DataType.UINT32, "Position encoder resolution", "Motor revolutions", AccessType.RW, 1),
                                                  new CanopenObject(24728, 0x0, DataType.INT8, "", "Homing method", AccessType.RW, -2),
                                                  new CanopenObject(24729, 0, DataType.UINT8, "Homing speeds", "Number of entries", AccessType.CONST, 2),
                                                  new CanopenObject(24729, 0x1, DataType.UINT32, "Homing speeds", "Speed for switch search", AccessType.RW, 50 * 1000),
                                                  new CanopenObject(24729, 0x2, DataType.UINT32, "Homing speeds", "Speed for zero search", AccessType.RW, 5 * 1000),
                                                  new CanopenObject(24730, 0x0, DataType.UINT32, "", "Homing acceleration", AccessType.RW, 100 * 1000),
                                                  new CanopenObject(24754, 0x0, DataType.INT16, "", "Torque offset", AccessType.RW, 0),
                                                  new CanopenObject(24773, 0x0, DataType.UINT32, "", "Max acceleration", AccessType.RW, 7000 * 1000),
                                                  new CanopenObject(24774, 0x0, DataType.UINT32, "", "Max deceleration", AccessType.RW, 7000 * 1000),
                                                  new CanopenObject(24800, 0x0, DataType.INT16, "", "Positive torque limit value", AccessType.RW, 1000),
                                                  new CanopenObject(24801, 0x0, DataType.INT16, "", "Negative torque limit value", AccessType.RW, -1000),
                                                  new CanopenObject(24820, 0x0, DataType.INT32, "", "Following error actual value", AccessType.RO, 0),
                                                  new CanopenObject(24826, 0, DataType.INT32, "", "Control effort", AccessType.RO, 0),
                                                  new CanopenObject(24828, 0, DataType.INT32, "", "Position demand internal value", AccessType.RO, 0),
                                                  new CanopenObject(25602, 0, DataType.UINT16, "", "Motor type", AccessType.RW, 13),
                                                  new CanopenObject(25858, 0x0, DataType.UINT32, "", "Supported drive modes", AccessType.CONST,  1+4+8+32+128) };

        /// <summary>
        /// The empty body is enough because instance field initializers run before it. The
        /// dictionary array and every CanopenObject in it already exist when construction ends.
        /// </summary>
        public ObjectDictionary()
        { }

        /// <summary>
        /// Return the total number of object in the object dictionary
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            // Enumerable.Count on an array returns its length. The result counts rows, one per
            // index and subindex pair, not distinct indexes. The Uart configuration group alone
            // contributes six rows under index 8192 (subindices 0 to 5).
            return dictionary.Count();  //return the number of elements in the dictionary
        }

        /// <summary>
        /// Get a reference to the object searching by index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public CanopenObject GetObject(int index)
        {
            // The low 16 bits give the index and everything from bit 16 up gives the subindex. For
            // 0x00022000 that is index 0x2000 (8192) and subindex 2, the Uart configuration
            // Baudrate row. Unlike the ObjectSize(int) and ObjectIsSignedValue(int) overloads, the
            // subindex is not masked here, so a packed value with bit 31 set shifts to a negative
            // subindex and finds no row. The PDO mapping defaults in the table hold the index in
            // the high half instead. Passed here, 0x60400010 reads as index 0x0010 and subindex
            // 0x6040, which returns null.
            return GetObject(index & 0xFFFF, index >> 16);
        }
        /// <summary>
        /// Get a reference to the object searching by index and subindex
        /// </summary>
        /// <param name="index"></param>
        /// <param name="subindex"></param>
        /// <returns>The CanopenObject or null if the object is not found</returns>
        public CanopenObject GetObject(int index, int subindex)
        {
            // The scan starts at row 0 and stops at the first hit. A pair that is not in the table
            // makes the loop visit every row before giving up.
            for (int c = 0; c < dictionary.Count(); c++)
            {
                // Both fields must match, because many rows share one index. The Position control
                // parameter set, for instance, has rows for subindices 0 to 7 all under 9472.
                if (dictionary[c].index == index && dictionary[c].subindex == subindex)
                {
                    // The stored row object is returned, not a copy. A caller that changes its
                    // fields changes what every later lookup on this same instance sees.
                    return dictionary[c];
                }
            }
            // Reached only when no row matched. ObjectName, ObjectLongName and IsWithinLimits each
            // test for this null before touching any field.
            return null;
        }

        /// <summary>
        /// Same scan as GetObject(index, subindex), but it reports only whether a match exists. For
        /// example, ObjectExists(0x1800, 4) is false because TPDO 1 lists subindices 0, 1, 2, 3 and
        /// 5 but not 4, while ObjectExists(0x1800, 5) is true.
        /// </summary>
        public bool ObjectExists(int index, int subindex)
        {
            // The loop bound is re-read from the dictionary field on every pass. The rows are
            // visited in declaration order.
            for (int c = 0; c < dictionary.Count(); c++)
            {
                if (dictionary[c].index == index && dictionary[c].subindex == subindex)
                {
                    // Returns as soon as one match is seen. A second row with the same pair, were
                    // one present, would never be examined.
                    return true;
                }
            }
            // Reached only after every row has been compared without a match.
            return false;
        }
        /// <summary>
        /// Write access comes only from the access type of the first matching row: CONST and RO
        /// deny it, and every other value grants it. A pair that does not exist also returns false.
        /// False alone therefore cannot tell a read-only object from an absent one; ObjectExists
        /// separates those two cases.
        /// </summary>
        public bool ObjectHasWriteAccess(int index, int subindex)
        {
            for (int c = 0; c < dictionary.Count(); c++)
            {
                // Matching works as in GetObject, so exactly the row GetObject would return
                // decides the answer.
                if (dictionary[c].index == index && dictionary[c].subindex == subindex)
                {
                    // Worked cases: 0x1018 subindex 1 (Vendor-ID) is RO and gives false. 11265
                    // subindex 1 (Add constant to accumulator) is WO and gives true. 8192 subindex
                    // 0 (Number of entries) is CONST and gives false. 8192 subindex 1 (Node ID) is
                    // RW and gives true.
                    switch (dictionary[c].accesstype) 
	                {
                        // The Number of entries rows of the grouped objects are CONST, so this
                        // check never treats a group's count as writable.
                        case AccessType.CONST:
                        // RO covers status and measured values, such as Statusword at 24641,
                        // Position actual value at 24676 and the Current A to Current Quadrature
                        // rows at 9729 to 9733.
                        case AccessType.RO:
                            {
                                // The CONST label is empty, so it falls through to RO and shares
                                // this single return.
                                return false;
                            }
                        // Reached for RW, WO and any AccessType value not named above.
                        default:
                            {
                                // WO rows, such as the Register commands and Sequence commands
                                // entries, get true here. ObjectHasReadAccess returns false for
                                // the same rows.
                                return true;
                            }
	                }
                }
            }
            // A missing pair lands here with the same false a read-only object gets.
            return false;
        }
        /// <summary>
        /// WO rows report no read access here, and every other access type, CONST included,
        /// reports true. A pair with no row reports false.
        /// </summary>
        public bool ObjectHasReadAccess(int index, int subindex)
        {
            // Mirrors the scan in ObjectHasWriteAccess and looks only at the matched row's access
            // type, not its data type or value.
            for (int c = 0; c < dictionary.Count(); c++)
            {
                if (dictionary[c].index == index && dictionary[c].subindex == subindex)
                {
                    // Combining both checks: RW rows are readable and writable, RO and CONST rows
                    // are readable only, and WO rows are writable only.
                    switch (dictionary[c].accesstype)
                    {
                        // WO rows include Register commands at 11265 and Sequence commands at
                        // 11266 from subindex 1 upward, the Learned position and Macro commands
                        // entries, and Hardware configuration pass at 12273.
                        case AccessType.WO:
                            {
                                return false;
                            }
                        // Covers RW, RO, CONST and any other value, so CONST rows such as Device
                        // Type's group counts and the VISIBLE_STRING name rows report as readable.
                        default:
                            {
                                return true;
                            }
                    }
                }
            }
            // Not-found result, identical to the WO answer; ObjectExists distinguishes the two.
            return false;
        }
        /// <summary>
        /// Maps the matched row's data type to a width in bytes. A nonzero result is always 1, 2, 4
        /// or 8. Zero means either that no row matched or that the data type has no case below, and
        /// callers cannot tell which from the number alone.
        /// </summary>
        public int ObjectSize(int index, int subindex)
        {
            for (int c = 0; c < dictionary.Count(); c++)
            {
                // Only the first matching row's data type is consulted.
                if (dictionary[c].index == index && dictionary[c].subindex == subindex)
                { 
                    // A signed type and its unsigned partner report the same size, so INT16 and
                    // UINT16 both give 2. ObjectIsSignedValue supplies the sign that the size
                    // leaves out.
                    switch (dictionary[c].datatype)
                    {
                        // INT8 rows include Modes of operation at 24672, Modes of operation
                        // display at 24673 and Homing method at 24728, whose default is -2.
                        case DataType.INT8:
                            {
                                return 1;
                            }
                        // UINT8 is the type of the Number of entries counts and of the single-byte
                        // configuration rows, such as Node ID at 8192 subindex 1.
                        case DataType.UINT8:
                            {
                                return 1;
                            }
                        // INT16 rows include Target torque at 24689, the Current A to Current
                        // Quadrature readings and both torque limit values at 24800 and 24801.
                        case DataType.INT16:
                            {
                                return 2;
                            }
                        // UINT16 rows include Controlword at 24640 and Statusword at 24641, so
                        // both report a two-byte width.
                        case DataType.UINT16:
                            {
                                return 2;
                            }
                        // INT32 rows include Target position at 24698, Position actual value at
                        // 24676 and the hundred general purpose registers at 11264.
                        case DataType.INT32:
                            {
                                return 4;
                            }
                        // UINT32 rows include Device Type at 0x1000, the PDO COB-ID rows and every
                        // PDO mapping entry at 0x1600 to 0x1603 and 0x1A00 to 0x1A03.
                        case DataType.UINT32:
                            {
                                return 4;
                            }
                        // In the table, Command at 11269 subindex 3 in the Macro access group is
                        // declared UINT64 and reports 8 bytes here.
                        case DataType.UINT64:
                            {
                                return 8;
                            }
                        // INT64 gets the same 8-byte width as UINT64.
                        case DataType.INT64:
                            {
                                return 8;
                            }
                        // The Device name, Hardware version and Software version rows at 0x1008 to
                        // 0x100A are VISIBLE_STRING. They report a fixed 8, not a length taken
                        // from any text they hold.
                        case DataType.VISIBLE_STRING:
                            {
                                return 8;
                            }
                        // Any DataType value not listed above produces 0, the same result as a
                        // missing pair.
                        default:
                            {
                                return 0;
                            }
                    }
                }
            }
            // Not-found result. A caller treating the size as a byte count gets zero bytes rather
            // than an error.
            return 0;
        }
        public int ObjectSize(int index)
        {
            // Same split as GetObject(int), except that the subindex is masked to 16 bits after
            // the shift, so sign-extended high bits of a negative packed value are dropped. For
            // example, 0x00032000 becomes index 8192 and subindex 3, the Daisy chain mode row,
            // whose UINT8 type gives 1.
            return ObjectSize(index&0xFFFF , (index>>16)&0xFFFF);
        }
        /// <summary>
        /// Returns true only for the four signed integer types. Unsigned types, VISIBLE_STRING, any
        /// unlisted type and a missing pair all give false.
        /// </summary>
        public bool ObjectIsSignedValue(int index, int subindex)
        {
            for (int c = 0; c < dictionary.Count(); c++)
            {
                if (dictionary[c].index == index && dictionary[c].subindex == subindex)
                {
                    // Worked cases: Negative torque limit value at 24801 is INT16 and gives true.
                    // Max torque at 24690 is UINT16 and gives false. Device name at 0x1008 is
                    // VISIBLE_STRING and gives false.
                    switch (dictionary[c].datatype)
                    {
                        case DataType.INT8:
                            {
                                return true;
                            }
                        case DataType.INT16:
                            {
                                return true;
                            }
                        case DataType.INT32:
                            {
                                return true;
                            }
                        case DataType.INT64:
                            {
                                return true;
                            }
                        // UINT8 to UINT64 and VISIBLE_STRING all fall here.
                        default:
                            {
                                return false;
                            }
                    }
                }
            }
            // A missing pair is reported as unsigned, the same answer an unsigned row gets.
            return false;
        }
        public bool ObjectIsSignedValue(int index)
        {
            // Uses the same masking as ObjectSize(int). For 0x000060E1 the index is 0x60E1 (24801,
            // Negative torque limit value) and the subindex is 0, so the result is true.
            return ObjectIsSignedValue(index & 0xFFFF, (index >> 16) & 0xFFFF);
        }

        /// <summary>
        /// Retuns the name description for an object index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string ObjectName(int index)
        {

            //  search for the object
            CanopenObject obj = GetObject(index);
            // The lookup goes through GetObject(int), so the argument is a packed value with the
            // subindex in its upper bits.
            if (obj == null)
            {
                // A missing object gives an empty string rather than null, so the result can be
                // concatenated without a null check. ObjectLongName gives an error text in the
                // same case instead.
                return "";
            }
            else 
            {
                // Returns only the object name, without the group. For 0x00022000 this is
                // Baudrate, not Uart configuration-Baudrate.
                return obj.objectname;
            }
           
        }

        /// <summary>
        /// Builds the group name, a dash, then the object name for a packed index. 0x00022000 gives
        /// Uart configuration-Baudrate. 0x00006040 resolves to Controlword, whose group is empty,
        /// so the result is just Controlword.
        /// </summary>
        public string ObjectLongName(int index)
        {
            // Starts empty so that an object with no group appends its name to nothing and gets no
            // leading dash.
            string longName = "";

            //  search for the object
            CanopenObject obj = GetObject(index);

            //  check if object is found
            if (obj == null)
            {
                //  return an error
                longName = "Object name not found in dictionary";
            }
            else
            {
                //  check if there is a group name for this object
                if (obj.groupname != "")
                {
                    // The prefix and dash are added only when the group name is not the empty
                    // string. Rows declared with "" as group, such as Statusword or Target
                    // velocity, keep the bare name.
                    longName = obj.groupname + "-";
                }
                //  add the object name to the string
                longName = longName + obj.objectname;
            }

            // A missing object returns the fixed sentence Object name not found in dictionary. It
            // is a non-empty string, so callers that test for empty text will not see a failure.
            return longName;
        }

        /// <summary>
        /// Check if the value is within the size limits of the type
        /// </summary>
        /// <param name="value"></param>
        /// <param name="index"></param>
        /// <returns>True the the value is withing the limits</returns>
        public bool IsWithinLimits(Int64 value, int index, bool showMessage)
        {
            // Starts as true so that an index with no row in the table passes without any range
            // check or message. Only a found object can fail.
            bool isWithinLimits = true;

            // Data types with no case in the switch, such as UINT64 and VISIBLE_STRING, leave both
            // bounds at 0. For them only a value of 0 passes, and any other value fails with a
            // reported range of 0 to 0.
            Int64 min = 0;
            Int64 max = 0;

            //  find the object
            CanopenObject obj = GetObject(index);

            //  check if the object is found 
            if (obj != null)
            {
                // get the type of the object
                switch (obj.datatype)
                {
                    // Each case sets the full two's complement or unsigned range of its width. For
                    // INT8 that is -128 to 127, so a value of 128 fails and -128 passes.
                    case DataType.INT8:
                        {
                            min = -128;
                            max = 127;
                            // Each case ends with break, so the matched bounds are not overwritten
                            // by a later case.
                            break;
                        }
                    // INT16 bounds: for example, Target torque at 24689 accepts -32768 through
                    // 32767.
                    case DataType.INT16:
                        {
                            min = -32768;
                            max = 32767;
                            break;
                        }
                    // These are the int.MinValue and int.MaxValue values. Because the check uses
                    // Int64, a value just outside them, such as 2147483648, can still be passed in
                    // and is correctly rejected.
                    case DataType.INT32:
                        {
                            min = -2147483648;
                            max = 2147483647;
                            break;
                        }
                    // UINT8 bounds: Node ID at 8192 subindex 1 accepts 0 to 255, so 256 fails.
                    case DataType.UINT8:
                        {
                            min = 0;
                            max = 255;
                            break;
                        }
                    // UINT16 bounds: Controlword at 24640 accepts 0 to 65535, and any negative
                    // value fails because min is 0.
                    case DataType.UINT16:
                        {
                            min = 0;
                            max = 65535;
                            break;
                        }
                    // UINT32 bounds: 4294967295 is above int.MaxValue, which is why the value and
                    // both bounds are held in Int64 rather than int.
                    case DataType.UINT32:
                        {
                            min = 0;
                            // This upper bound fits easily in Int64, so no cast or unchecked
                            // context is needed here.
                            max = 4294967295;
                            break;
                        }
                }
                //  check the limits
                isWithinLimits = ((value >= min) && (value <= max));

                //  check if the show message is active and the value is not within limits
                if (isWithinLimits == false && showMessage == true)
                {
                    // Shows a modal Windows Forms dialog and blocks the caller until it is
                    // dismissed. The text includes the bounds chosen above. For example, checking
                    // 256 against packed 0x00012000 (Node ID, UINT8) reports a range of 0 to 255.
                    // After the dialog closes, the method still returns false. Passing showMessage
                    // as false performs the same check silently.
                    MessageBox.Show("The value is out of limits\n The allowed range is " + min.ToString() + " to " + max.ToString());

                }
            }
 
            //  return the result
            return isWithinLimits;
        }
    }
}
