/*
 * Turns a numeric alarm code into a human-readable label for display, using one static switch
 * lookup with no shared state and no call order to respect. Codes sit in blocks with gaps between
 * them, and any code outside the listed cases gets a single fallback label, so every integer
 * yields some string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TeltaTec
{
    /// <summary>
    /// Has no default access modifier, so it is internal to the assembly, and it holds no fields,
    /// only the static lookup.
    /// </summary>
    class AlarmConverter
    {
        /// <summary>
        /// Every int is accepted, including negatives and zero; the result is always a non-null
        /// string literal, and nothing is thrown or logged.
        /// </summary>
        public static string AtConverter(int alarmType)
        {
            // Judging by the labels, 10–19 cover device discovery, tracked ports and off-network
            // connections, 20–29 tamper, host and STP events, and 30–43 unauthorized connections
            // and traffic anomalies.
            switch (alarmType)
            {
                case 10: return "Unauthorized Device";
                case 11: return "New/Unauth Device - ARP Protocol";
                case 12: return "New/Unauth Device - IPv4 Protocol";
                case 13: return "New/Unauth Device - IPv6 Protocol";
                case 14: return "New/Unauth Device - LLDP Protocol";
                case 15: return "New/Unauth Device IP outside LAN";
                case 16: return "Tracked TCP Port Detected";
                case 17: return "Tracked UDP Port Detected";
                case 18: return "Off Network Connection - Unknown Address";
                case 19: return "Off Network Connection - Known Not-Trusted Address"; 
                case 20: return "Sensor Tamper";
                case 21: return "Sensor USB Tamper";
                case 22: return "Windows Update-Reboot Pending";
                case 23: return "UPS - Power Supply Alert";
                case 24: return "Volume Tracking Limit Exceeded";
                case 25: return "Network Tamper- RAW TTL out of Range";
                case 26: return "Network Tamper- Ping out of Range";
                case 27: return "Network Tamper - TTL Change";
                case 28: return "New/Unknown Source of STP Packets";
                case 29: return "Known Source - Sending STP Packets";
                case 30: return "Unauthorized Connection";
                case 31: return "Unauthorized Local Connection outside of LAN";
                case 32: return "Unauthorized Connection- IoT Device";
                // Codes 36–39 name the same four protocols as 11–14 with different wording, so
                // callers must match on the code, not the text.
                case 33: return "Unauthorized Connection PC";
                case 34: return "Unauthorized Connection Tracked Dev";
                case 35: return "Unauthorized Connection ICMP";
                case 36: return "Unauthorized Device - ARP";
                case 37: return "Unauthorized Device - IPv4";
                case 38: return "Unauthorized Device - IPv6";
                case 39: return "Unauthorized Device - LLDP";
                case 40: return "High Volume - Tracked Device";
                case 41: return "Low Volume - Tracked Device";
                case 42: return "Unknown Packet Type";
                case 43: return "Change in Volume of STP Packets - possible network topology change";
                // Codes 44–49 have no case and fall through to the fallback label; 50–58 cover
                // communication and authentication failures.
                case 50: return "Communications Failure - Sensor";
                case 51: return "Communications Failure - Server";
                case 52: return "Communications Failure - IoT";
                case 53: return "Communications Failure - PC";
                case 54: return "Communications Failure - Receiver";
                case 55: return "Communications Failure - Exceeded Allowed Idle Time";
                case 56: return "Communications Failure - Failed SNMP Check";
                case 57: return "Device Authentication Failure - Failed BASIC Mac Check";
                case 58: return "Device Authentication Failure - Failed Mac Timing Check";
                // Packet-rate codes run low then high in the protocol order IPv4, ARP, IPv6, LLDP,
                // so 66 is 64 plus 2, high IPv6; the volume codes 70–77 repeat this order.
                case 60: return "Low Packets per Minute - IPv4";
                case 61: return "Low Packets per Minute - ARP";
                case 62: return "Low Packets per Minute - IPv6";
                case 63: return "Low Packets per Minute - LLDP";
                case 64: return "High Packets per Minute - IPv4";
                case 65: return "High Packets per Minute - ARP";
                case 66: return "High Packets per Minute - IPv6";
                case 67: return "High Packets per Minute - LLDP";
                case 70: return "Low Volume - IPv4 Protocol";
                case 71: return "Low Volume - ARP Protocol";
                case 72: return "Low Volume - IPv6 Protocol";
                case 73: return "Low Volume - LLDP Protocol";
                case 74: return "High Volume - IPv4 Protocol";
                case 75: return "High Volume - ARP Protocol ";
                case 76: return "High Volume - IPv6 Protocol";
                case 77: return "High Volume - LLDP Protocol";
                // 90 and 96 are the only codes above 77, so 78–89, 91–95 and 97 upward fall to the
                // default.
                case 90: return "High Multicast Packet Count";
                case 96: return "High IPv6 Packet Count";
                // For example, 0, 44, 59 or -5 all return "Unknown Alarm Code", so callers cannot
                // tell these codes apart from the text alone.
                default: return "Unknown Alarm Code";
            }
        }
    }
}
