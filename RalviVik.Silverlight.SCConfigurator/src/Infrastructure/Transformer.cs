/*
 * Upgrades a SmartConnect configuration in place by turning each non-empty prefix on a connection
 * source into its own fixed string connection, placed just ahead of the original connection. The
 * public entry points chain the step methods and report whether any step changed the
 * configuration, so a caller can tell whether the upgraded configuration differs from what it
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Windows;

namespace RalviVik.Silverlight.SCConfigurator.Infrastructure
{
    public static class Transformer
    {
        public static bool TransformConfigurationToCurrentVersion(SmartConnectConfiguration config)
        {
            bool hasReplaced = false;
            // Because hasReplaced is still false here, this step always runs; a later step chained
            // with || would be skipped once an earlier step returned true.
            hasReplaced = hasReplaced || TransformConfigurationToBarracuda(config);
            return hasReplaced;
        }

        public static bool TransformConfigurationToBarracuda(SmartConnectConfiguration config)
        {
            bool hasReplaced = false;
            hasReplaced = hasReplaced || ReplacePrefixesWithFixedValues(config);
         
            return hasReplaced;
        }


        private static bool ReplacePrefixesWithFixedValues(SmartConnectConfiguration config)
        {
            bool hasReplacedAnything = false;
            // Holds pairs of (new fixed-value connection, original connection); the list is shared
            // across all fields and targets, so the index check below filters out pairs gathered
            // for other collections.
            List<Tuple<Connection, Connection>> listToInserts = new List<Tuple<Connection, Connection>>();
            foreach (RecognitionField field in config.Header.Target.Fields)
            {
                for (int i = 0; i < field.ValueTargets.Count; i++)
                {
                    foreach (Connection connection in field.ValueTargets[i].IncomingConnection)
                    {
                        if (!string.IsNullOrEmpty(connection.Source.Prefix))
                        {
                            StringValue value = new StringValue()
                            {
                                Value = connection.Source.Prefix
                            };

                            Connection newConn = new Connection()
                            {
                                Source = value
                            };

                            listToInserts.Add(new Tuple<Connection, Connection>(newConn, connection));                            
                        }
                    }

                    // Insertion happens in a second pass because changing IncomingConnection while
                    // it is being enumerated would throw. Example: [A with prefix "X", B] becomes
                    // ["X", A with an empty prefix, B].
                    foreach (Tuple<Connection, Connection> tuple in listToInserts)
                    {
                        int index = GetIndexOfConnection(tuple.Item2, field.ValueTargets[i].IncomingConnection);
                        // An index of -1 means the original connection belongs to another target's
                        // collection, so nothing is inserted or cleared for that pair.
                        if (index >= 0)
                        {
                            field.ValueTargets[i].IncomingConnection.Insert(index, tuple.Item1);
                            tuple.Item2.Source.Prefix = string.Empty;
                            hasReplacedAnything = true;
                        }

                    }
                }
            }
            

            return hasReplacedAnything;
        }

        private static int GetIndexOfConnection(Connection connection, ObservableCollection<Connection> connectionList)
        {
            int result = -1;

            for (int i = 0; i < connectionList.Count; i++)
            {
                if (connectionList[i] == connection)
                {
                    result = i;
                    break;
                }
            }


            return result;
        }


    }
}
