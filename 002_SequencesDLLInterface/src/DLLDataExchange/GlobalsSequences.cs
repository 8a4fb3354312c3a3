/*
 * Defines a general tree whose nodes each carry an object array and are addressed by one-based
 * index paths, plus a static holder of shared test settings. Nodes are built with CreateChildNode,
 * AddChildNode or AddTreeNode and found with GetTreeNode or GetChildNode. A path is walked by
 * taking its first index, stepping into that child and recursing on the remaining indices.
 * cTestparameters keeps default constants, standard and current settings, the device description,
 * the active test, a tree slot and a sequence control reference as static fields open to any
 * caller. Its static constructor fills the timing lists with fixed two-element entries before
 * first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SequencesDLLInterface.SequenceControl;
using SequencesDLLInterface.Sequences;

namespace SequencesDLLInterface.DLLDataExchange
{
    public class cObjectTree
    {
        /// <summary>
        /// A null path; GetTreeNode(ROOT) returns the node it is called on, and AddTreeNode(node,
        /// ROOT) appends straight to that node. C# allows an array-typed const only with the value
        /// null.
        /// </summary>
        public const int[] ROOT = null;

        /// <summary>
        /// Children in insertion order; the child at list position k is addressed by index k + 1 in
        /// a path.
        /// </summary>
        public List<cObjectTree> child_nodes = new List<cObjectTree>();

        /// <summary>
        /// Payload of the node; stays null unless assigned, and CreateChildNode sets it from its
        /// params argument.
        /// </summary>
        public object[] content;

        /// <summary>
        /// Returns the node at the given one-based path, this node for a null or empty path, or
        /// null if any index on the way is out of range.
        /// </summary>
        public cObjectTree GetTreeNode(int[] tree_index)
        {
            if (tree_index == null)
            {
                return this;
            }
            else
            {
                if (tree_index.Length > 0)
                {
                    // Paths are one-based, so 1 selects child_nodes[0]; an index of 0 or below
                    // becomes negative and fails the check below.
                    int act_index_pointer = tree_index[0] - 1;

                    if ((act_index_pointer >= 0) && (act_index_pointer < child_nodes.Count))
                    {
                        if (tree_index.Length > 1)
                        {
                            // Copies all indices after the first into a new array so the child can
                            // resolve the rest of the path; the caller's array is never changed.
                            // Example: {2, 1} selects child_nodes[1], then passes {1}, which
                            // selects that child's child_nodes[0].
                            int[] new_index = new int[tree_index.Length - 1];

                            for (int i = 1; i < tree_index.Length; i++)
                            {
                                new_index[i - 1] = tree_index[i];
                            }
                            return child_nodes[act_index_pointer].GetTreeNode(new_index);
                        }
                        else
                        {
                            // Last index reached; a null path makes the child return itself.
                            return child_nodes[act_index_pointer].GetTreeNode(null);
                        }
                    }
                    else
                    {
                        // A bad index at any depth makes the whole lookup return null.
                        return null;
                    }
                }
                else
                {
                    // An empty array is treated like ROOT.
                    return this;
                }
            }
        }

        /// <summary>
        /// Appends node to the children of the node at the given path, using the same one-based
        /// walk as GetTreeNode; returns false for a null node or a path that leads outside the
        /// tree.
        /// </summary>
        public bool AddTreeNode(cObjectTree node, int[] tree_index)
        {
            if (node == null)
            {
                return false;
            }
            else
            {
                if (tree_index == null)
                {
                    child_nodes.Add(node);
                    return true;
                }
                else
                {
                    // Example: path {1} adds node as a new last child of child_nodes[0]; path {}
                    // or null adds it to this node.
                    if (tree_index.Length > 0)
                    {
                        int act_index_pointer = tree_index[0] - 1;

                        if ((act_index_pointer >= 0) && (act_index_pointer < child_nodes.Count))
                        {
                            if (tree_index.Length > 1)
                            {
                                int[] new_index = new int[tree_index.Length - 1];

                                for (int i = 1; i < tree_index.Length; i++)
                                {
                                    new_index[i - 1] = tree_index[i];
                                }
                                return child_nodes[act_index_pointer].AddTreeNode(node, new_index);
                            }
                            else
                            {
                                return child_nodes[act_index_pointer].AddTreeNode(node, null);
                            }
                        }
                        else
                        {
                            // Nothing is added when an index is out of range, so the tree stays
                            // unchanged on failure.
                            return false;
                        }
                    }
                    else
                    {
                        child_nodes.Add(node);
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// One-based single-level lookup: GetChildNode(1) returns child_nodes[0]; 0, negative or
        /// too large indices return null.
        /// </summary>
        public cObjectTree GetChildNode(int index)
        {
            index--;

            if ((index >= 0) && (index < child_nodes.Count))
            {
                return child_nodes[index];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Appends a non-null node as the last child; the same node object can be added more than
        /// once.
        /// </summary>
        public bool AddChildNode(cObjectTree node)
        {
            if (node == null)
            {
                return false;
            }
            else
            {
                child_nodes.Add(node);
                return true;
            }
        }

        /// <summary>
        /// Creates a node holding the given arguments, appends it and returns it so calls can be
        /// chained to build deeper levels. With no arguments content becomes an empty array;
        /// passing a single object[] makes that array the content.
        /// </summary>
        public cObjectTree CreateChildNode(params object[] content)
        {
            cObjectTree node = new cObjectTree();
            node.content = content;
            // The new node is never null, so this always adds it.
            AddChildNode(node);

            return node;
        }
    }

    /// <summary>
    /// Static settings shared across the program; every field is public and writable, so changes
    /// are visible to all later readers.
    /// </summary>
    public static class cTestparameters
    {
        /// <summary>
        /// Compile-time defaults; most of them seed the m_standard_ fields below.
        /// </summary>
        public const int DEFAULT_MAX_RESPONSE_TIME = 710;
        public const int DEFAULT_POWER_ON_TIME = 600;
        public const int DEFAULT_PREHEAT_TIME = 3000;
        public const int DEFAULT_RESPONSE_TIME = 710;
        public const int DEFAULT_RESET_TIME = 300;
        public const int DEFAULT_SWITCH_ON_TIME = 2000;
        public const int DEFAULT_SWITCH_OVER_TIME = 2000;
        public const int DEFAULT_CHANGE_OVER_TIME = 2000;
        public const double DEFAULT_HIGH_VOLTAGE = 16;
        public const double DEFAULT_LOW_VOLTAGE = 0;
        public const byte DEFAULT_RISE_TIME = 50;
        public const byte DEFAULT_FALL_TIME = 50;
        public const double DEFAULT_CURRENT_LIMIT = 230;
        public const ushort DEFAULT_TE_HIGH = 417;
        public const ushort DEFAULT_TE_LOW = 417;

        /// <summary>
        /// Behaviour switches; the relay and port number bytes start at 0.
        /// </summary>
        public static bool m_break_on_error = false;
        public static bool m_automatic_mains_connect = true;
        public static bool m_automatic_lamp_disconnect = false;
        public static byte m_disconnect_lamp_relay_number = 0;
        public static bool m_automatic_battery_disconnect = false;
        public static byte m_disconnect_battery_relay_number = 0;
        public static bool m_automatic_current_measurement = false;
        public static bool m_automatic_light_measurement = false;
        public static bool m_automatic_analog_measurement = false;
        public static byte m_analog_measurement_port_number = 0;
        /// <summary>
        /// Standard times start from the defaults but can be changed at runtime without affecting
        /// the constants.
        /// </summary>
        public static int m_standard_power_on_time = DEFAULT_POWER_ON_TIME;
        public static int m_standard_preheat_time = DEFAULT_PREHEAT_TIME;
        public static int m_standard_response_time = DEFAULT_RESPONSE_TIME;
        public static int m_standard_reset_time = DEFAULT_RESET_TIME;
        public static int m_standard_switch_on_time = DEFAULT_SWITCH_ON_TIME;
        public static int m_standard_switch_over_time = DEFAULT_SWITCH_OVER_TIME;
        public static int m_standard_change_over_time = DEFAULT_CHANGE_OVER_TIME;
        /// <summary>
        /// Lists of two-element int arrays, all empty here and filled by the static constructor;
        /// entries keep the order in which they are added.
        /// </summary>
        public static List<int[]> m_battery_charged = new List<int[]>();
        public static List<int[]> m_function_test_pending = new List<int[]>();
        public static List<int[]> m_function_test_start = new List<int[]>();
        public static List<int[]> m_function_test_finished = new List<int[]>();
        public static List<int[]> m_duration_test_pending = new List<int[]>();
        public static List<int[]> m_duration_test_start = new List<int[]>();
        public static List<int[]> m_duration_test_finished = new List<int[]>();
        public static List<int[]> m_rated_duration = new List<int[]>();
        public static List<int[]> m_identification_cleared = new List<int[]>();
        public static List<int[]> m_identification_cleared_203 = new List<int[]>();
        public static List<int[]> m_identification_cleared_203b = new List<int[]>();
        public static List<int[]> m_waiting_for_ignition = new List<int[]>();
        public static List<int[]> m_waiting_for_ignition_timeout = new List<int[]>();
        public static List<int[]> m_waiting_for_lamp_run_up = new List<int[]>();
        public static List<int[]> m_waiting_for_level_reached = new List<int[]>();
        public static List<int[]> m_reference_measurement_finished = new List<int[]>();
        public static JalreRio.DALI.Constants.eAddressType m_standard_address_type = JalreRio.DALI.Constants.eAddressType.BROADCAST;
        /// <summary>
        /// No address info until set.
        /// </summary>
        public static byte? m_standard_address_info = null;
        public static double m_standard_high_voltage = DEFAULT_HIGH_VOLTAGE;
        public static double m_standard_low_voltage = DEFAULT_LOW_VOLTAGE;
        public static byte m_standard_rise_time = DEFAULT_RISE_TIME;
        public static byte m_standard_fall_time = DEFAULT_FALL_TIME;
        public static double m_standard_current_limit = DEFAULT_CURRENT_LIMIT;
        public static ushort m_standard_te_high = DEFAULT_TE_HIGH;
        public static ushort m_standard_te_low = DEFAULT_TE_LOW;
        public static bool m_standard_advanced_snubber_on = true;
        public static bool m_standard_polarity_inverted = false;
        public static bool m_standard_supply_on_dali = false;
        public static bool m_standard_supply_on_dut = false;
        public static bool m_standard_lamp_disconnected = false;
        public static bool m_standard_battery_disconnected = false;
        public static bool m_standard_dali_disconnected = false;
        /// <summary>
        /// Current values are copied from the standard values at type initialization. Static
        /// initializers run in source order, so these lines must stay below the m_standard_ fields;
        /// moved above them, they would read 0 or false instead.
        /// </summary>
        public static double m_current_high_voltage = m_standard_high_voltage;
        public static double m_current_low_voltage = m_standard_low_voltage;
        public static byte m_current_rise_time = m_standard_rise_time;
        public static byte m_current_fall_time = m_standard_fall_time;
        public static double m_current_current_limit = m_standard_current_limit;
        public static ushort m_current_te_high = m_standard_te_high;
        public static ushort m_current_te_low = m_standard_te_low;
        public static bool m_current_advanced_snubber_on = m_standard_advanced_snubber_on;
        public static bool m_current_polarity_inverted = m_standard_polarity_inverted;
        public static bool m_current_supply_on_dali = m_standard_supply_on_dali;
        public static bool m_current_supply_on_dut = m_standard_supply_on_dut;
        public static bool m_current_lamp_disconnected = m_standard_lamp_disconnected;
        public static bool m_current_battery_disconnected = m_standard_battery_disconnected;
        public static bool m_current_dali_disconnected = m_standard_dali_disconnected;
        /// <summary>
        /// Description of the device under test, "unknown" or empty until set.
        /// </summary>
        public static string m_current_dut_name = "unknown";
        public static string m_current_dut_manufacturer = "unknown";
        public static string m_current_dut_version = "unknown";
        public static string m_current_dut_comment = "";
        public static bool m_current_default_config = true;
        /// <summary>
        /// Both ids are -1 until assigned.
        /// </summary>
        public static int m_current_test_id = -1;
        public static int m_current_step_id = -1;
        public static int m_number_of_dss_ballasts = 0;
        /// <summary>
        /// Active test state, null until a caller sets it.
        /// </summary>
        public static cTestState m_current_test = null;

        /// <summary>
        /// Null until assigned; calling its methods before then throws a NullReferenceException.
        /// </summary>
        public static cObjectTree m_test_tree = null;

        /// <summary>
        /// Sequence control reference, never assigned in this class.
        /// </summary>
        public static iSequencesControl mySequenceControl;

        /// <summary>
        /// Runs once, before first use of the class and after all field initializers, so every list
        /// is filled by the time any caller reads it.
        /// </summary>
        static cTestparameters()
        {
            m_battery_charged.Add(new int[] { 12, 5000 });
            m_battery_charged.Add(new int[] { 18, 30000 });
            m_battery_charged.Add(new int[] { 25, 120000 });
            m_battery_charged.Add(new int[] { 44, 900000 });
            m_battery_charged.Add(new int[] { 60, 3600000 });

            m_function_test_pending.Add(new int[] { 60, 1000 });
            m_function_test_pending.Add(new int[] { 54, 10000 });
            m_function_test_pending.Add(new int[] { 50, 60000 });
            m_function_test_pending.Add(new int[] { 132, 300000 });
            m_function_test_pending.Add(new int[] { 240, 900000 });

            m_duration_test_pending.Add(new int[] { 60, 1000 });
            m_duration_test_pending.Add(new int[] { 54, 10000 });
            m_duration_test_pending.Add(new int[] { 50, 60000 });
            m_duration_test_pending.Add(new int[] { 132, 300000 });
            m_duration_test_pending.Add(new int[] { 240, 900000 });

            m_function_test_finished.Add(new int[] { 60, 1000 });
            m_function_test_finished.Add(new int[] { 54, 10000 });
            m_function_test_finished.Add(new int[] { 50, 60000 });
            m_function_test_finished.Add(new int[] { 132, 300000 });
            m_function_test_finished.Add(new int[] { 240, 900000 });

            m_duration_test_finished.Add(new int[] { 12, 5000 });
            m_duration_test_finished.Add(new int[] { 18, 30000 });
            m_duration_test_finished.Add(new int[] { 25, 120000 });
            m_duration_test_finished.Add(new int[] { 44, 900000 });
            m_duration_test_finished.Add(new int[] { 60, 3600000 });

            // The start lists get two entries each, the waiting lists one each.
            m_duration_test_start.Add(new int[] { 35, 60000 });
            m_duration_test_start.Add(new int[] { 80, 10000 });

            m_function_test_start.Add(new int[] { 25, 60000 });
            m_function_test_start.Add(new int[] { 120, 5000 });

            m_waiting_for_ignition.Add(new int[] {30, 60000 });
            m_waiting_for_ignition_timeout.Add(new int[] { 30, 60000 });
            m_waiting_for_lamp_run_up.Add(new int[] { 30, 60000 });
            m_waiting_for_level_reached.Add(new int[] { 30, 60000 });

            m_rated_duration.Add(new int[] { 60, 1000 });
            m_rated_duration.Add(new int[] { 54, 10000 });
            m_rated_duration.Add(new int[] { 50, 60000 });
            m_rated_duration.Add(new int[] { 96, 300000 });

            // The three identification lists each get a single entry.
            m_identification_cleared.Add(new int[] { 60, 500 });
            m_identification_cleared_203.Add(new int[] { 24, 500 });
            m_identification_cleared_203b.Add(new int[] { 34, 500 });

            m_reference_measurement_finished.Add(new int[] { 60, 1000 });
            m_reference_measurement_finished.Add(new int[] { 48, 5000 });
            m_reference_measurement_finished.Add(new int[] { 50, 30000 });
        }
    }
}
