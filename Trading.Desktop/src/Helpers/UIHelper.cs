/*
 * Saves and restores window geometry for each form in the local LiteDB store, keyed by the form's
 * Name. Each form record holds a history of location-and-size snapshots, each stamped with the
 * client IP, user, OS, machine and domain. ShellLoaded creates the record or restores the latest
 * snapshot, and ShellResized appends a new snapshot. SafeInvoke runs a delegate on the control's
 * UI thread. Each method logs any exception by its message and does not rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using LiteDB;
using Serilog;
using Trading.Desktop.Core.Data;
using Trading.Desktop.Core.Data.Entities;
using Trading.Desktop.Win32;

namespace Trading.Desktop.Helpers
{
    public static class UIHelper
    {
        public static void ShellLoaded(this Form form)
        {
            try
            {
                var dbContext = new LocalDbContext();
                var config = new ClientConfig();
                // Forms that share a Name share one record and one history.
                var formEntity = dbContext.Find<AppFormEntity>(a => a.Name == form.Name);


                // The first time a form is seen, its current geometry becomes the first snapshot
                // and nothing is restored.
                if (formEntity == null)
                {
                    formEntity = new AppFormEntity
                    {
                        Id = ObjectId.NewObjectId(),
                        Created = DateTime.Now,
                        Ip = config.Ip,
                        User = config.User,
                        Os = config.Os,
                        Machine = config.Machine,
                        Domain = config.Domain,
                        Name = form.Name,
                        Properties = new List<FormPropertyEntity>
                        {
                            new FormPropertyEntity
                            {
                                Id = ObjectId.NewObjectId(),
                                Ip = config.Ip,
                                User = config.User,
                                Os = config.Os,
                                Machine = config.Machine,
                                Domain = config.Domain,
                                Created = DateTime.Now,
                                LocationX = form.Location.X,
                                LocationY = form.Location.Y,
                                SizeH = form.Size.Height,
                                SizeW = form.Size.Width,
                            },
                        },
                    };
                    dbContext.Add(formEntity);
                }
                else
                {
                    formEntity.Modified = DateTime.Now;
                    formEntity.Ip = config.Ip;
                    formEntity.Os = config.Os;
                    formEntity.User = config.User;
                    formEntity.Machine = config.Machine;
                    formEntity.Domain = config.Domain;
                   

                    // Captured before adding, so a snapshot just built from the current geometry
                    // is not applied back to the form.
                    var hasProperties = formEntity.Properties.Any();
                    if (!hasProperties)
                    {
                        formEntity.Properties.Add(new FormPropertyEntity
                        {
                            Id = ObjectId.NewObjectId(),
                            Ip = config.Ip,
                            User = config.User,
                            Os = config.Os,
                            Machine = config.Machine,
                            Domain = config.Domain,
                            Created = DateTime.Now,
                            LocationX = form.Location.X,
                            LocationY = form.Location.Y,
                            SizeH = form.Size.Height,
                            SizeW = form.Size.Width,
                        });
                    }

                    // The record is written before the geometry is applied, whether or not a
                    // snapshot was added.
                    dbContext.Update(formEntity);

                    if (hasProperties)
                    {
                        // The latest Created wins. For example, with two snapshots where the later
                        // one is 1024x768 at (100, 50), the form is given that size and location.
                        var property = formEntity.Properties.OrderByDescending(a => a.Created).FirstOrDefault();

                        if (property != null)
                        {
                            form.SafeInvoke(() =>
                            {
                                // Under Mono a CenterScreen start position is applied after OnLoad and would move the form back.
                                form.StartPosition = FormStartPosition.Manual;
                                form.Size = new System.Drawing.Size(property.SizeW, property.SizeH);
                                form.Location = new System.Drawing.Point(property.LocationX, property.LocationY);
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Appends a snapshot of the current geometry on every call, so the history grows with each
        /// resize. It does nothing until ShellLoaded has created the form's record.
        /// </summary>
        public static void ShellResized(this Form form)
        {
            try
            {
                var dbContext = new LocalDbContext();
                var config = new ClientConfig();
                var formEntity = dbContext.Find<AppFormEntity>(a => a.Name == form.Name);

                if (formEntity == null)
                    return;
                formEntity.Modified = DateTime.Now;
                formEntity.Ip = config.Ip;
                formEntity.Os = config.Os;
                formEntity.User = config.User;
                formEntity.Machine = config.Machine;
                formEntity.Domain = config.Domain;
                formEntity.Properties.Add(new FormPropertyEntity
                {
                    Id = ObjectId.NewObjectId(),
                    Ip = config.Ip,
                    User = config.User,
                    Os = config.Os,
                    Machine = config.Machine,
                    Domain = config.Domain,
                    Created = DateTime.Now,
                    LocationX = form.Location.X,
                    LocationY = form.Location.Y,
                    SizeH = form.Size.Height,
                    SizeW = form.Size.Width,
                });
                dbContext.Update(formEntity);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// From a non-UI thread, Invoke blocks until the action has run on the control's thread; on
        /// the UI thread, the action runs directly. An exception from the action is logged and not
        /// rethrown.
        /// </summary>
        public static void SafeInvoke(this Control control, Action action)
        {
            try
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(action);
                }
                else
                {
                    action.Invoke();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }
    }
}
