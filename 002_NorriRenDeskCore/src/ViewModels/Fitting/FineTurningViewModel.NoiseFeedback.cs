/*
 * Turns fine-tuning UI actions into device configuration commands. Each handler writes a
 * noise-reduction or feedback-cancellation value into the left or right program settings held by
 * MianViewModel.VM. It then builds conf_dspModel commands that carry those settings and enqueues
 * them. The program index model picks both the program_configs entry that is edited and the mode
 * stamped on each command. Left-ear commands of both kinds go into QueueDenoise_left and right-ear
 * ones into QueueDenoise_right; the handlers only enqueue and never send.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using log4net;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.Data;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// Maps the left noise-reduction selection to commands. close sets denoise_enabled to 0 and
        /// queues one command with protocolIndex 30. low, middle and high set it to 1, queue that
        /// same index-30 command, then set denoise_coeff to 10, 5 or 0 and queue a second command
        /// with protocolIndex 26. A selection matching none of the four values changes nothing.
        /// </summary>
        public void RadioButtonLeftCommandClick()
        {
            // The settings and the queue stay untouched unless Overall_BleConn_Isleft is true.
            if (!MianViewModel.VM.Overall_BleConn_Isleft)
            {
                return;
            }

            if (Denoise_select_left == DenoiseEnum.close)
            {
                // The setting is written before the command is built, so the cfg attached below
                // reflects the new value.
                MianViewModel.VM.ASPinfoModel_left.program_configs[model].denoise_enabled = 0;

                // Each command gets a newly generated Guid as requestId, so two commands with
                // otherwise identical fields still differ.
                conf_dspModel queueModel = new conf_dspModel();
                queueModel.requestId = System.Guid.NewGuid();
                queueModel.protocolType = "4";
                queueModel.chipType = "1";
                // mode carries the same program index used for program_configs[model], which ties
                // the command to the program that was just edited.
                queueModel.mode = model;
                queueModel.channel = 0;

                queueModel.protocolIndex = 30;
                queueModel.cmd = "";
                queueModel.cfg = MianViewModel.VM.ASPinfoModel_left;

                // Trims before adding. At Count 11, one entry is dequeued and one is enqueued,
                // which leaves 11. At Count 10 or less, the entry is simply added. The queue
                // therefore tops out at eleven entries, and the oldest entry is dropped first.
                if (QueueDenoise_left.Count > 10)
                {

                    QueueDenoise_left.Dequeue();
                    QueueDenoise_left.Enqueue(queueModel);
                }
                else
                {
                    QueueDenoise_left.Enqueue(queueModel);
                }


            }
            else if (Denoise_select_left == DenoiseEnum.low)
            {
                // The enable command is queued before the coefficient command, so the two keep
                // that order in the queue.
                MianViewModel.VM.ASPinfoModel_left.program_configs[model].denoise_enabled = 1;
                conf_dspModel queueModel = new conf_dspModel();
                queueModel.requestId = System.Guid.NewGuid();
                queueModel.protocolType = "4";
                queueModel.chipType = "1";
                queueModel.mode = model;
                queueModel.channel = 0;

                queueModel.protocolIndex = 30;
                queueModel.cmd = "";
                queueModel.cfg = MianViewModel.VM.ASPinfoModel_left;

                if (QueueDenoise_left.Count > 10)
                {

                    QueueDenoise_left.Dequeue();
                    QueueDenoise_left.Enqueue(queueModel);
                }
                else
                {
                    QueueDenoise_left.Enqueue(queueModel);
                }


                // The low selection writes coefficient 10, then queues a protocolIndex 26 command
                // carrying it.
                MianViewModel.VM.ASPinfoModel_left.program_configs[model].denoise_coeff = 10;
                conf_dspModel queueModel2 = new conf_dspModel();
                queueModel2.requestId = System.Guid.NewGuid();
                queueModel2.protocolType = "4";
                queueModel2.chipType = "1";
                queueModel2.mode = model;
                queueModel2.channel = 0;

                queueModel2.protocolIndex = 26;
                queueModel2.cmd = "";
                queueModel2.cfg = MianViewModel.VM.ASPinfoModel_left;

                // The count is checked again because the first enqueue may already have brought
                // the queue to its limit.
                if (QueueDenoise_left.Count > 10)
                {

                    QueueDenoise_left.Dequeue();
                    QueueDenoise_left.Enqueue(queueModel2);
                }
                else
                {
                    QueueDenoise_left.Enqueue(queueModel2);
                }

            }
            else if (Denoise_select_left == DenoiseEnum.middle)
            {
                MianViewModel.VM.ASPinfoModel_left.program_configs[model].denoise_enabled = 1;
                conf_dspModel queueModel = new conf_dspModel();
                queueModel.requestId = System.Guid.NewGuid();
                queueModel.protocolType = "4";
                queueModel.chipType = "1";
                queueModel.mode = model;
                queueModel.channel = 0;

                queueModel.protocolIndex = 30;
                queueModel.cmd = "";
                queueModel.cfg = MianViewModel.VM.ASPinfoModel_left;

                if (QueueDenoise_left.Count > 10)
                {

                    QueueDenoise_left.Dequeue();
                    QueueDenoise_left.Enqueue(queueModel);
                }
                else
                {
                    QueueDenoise_left.Enqueue(queueModel);
                }


                // The middle selection writes coefficient 5.
                MianViewModel.VM.ASPinfoModel_left.program_configs[model].denoise_coeff = 5;
                conf_dspModel queueModel2 = new conf_dspModel();
                queueModel2.requestId = System.Guid.NewGuid();
                queueModel2.protocolType = "4";
                queueModel2.chipType = "1";
                queueModel2.mode = model;
                queueModel2.channel = 0;

                queueModel2.protocolIndex = 26;
                queueModel2.cmd = "";
                queueModel2.cfg = MianViewModel.VM.ASPinfoModel_left;

                if (QueueDenoise_left.Count > 10)
                {

                    QueueDenoise_left.Dequeue();
                    QueueDenoise_left.Enqueue(queueModel2);
                }
                else
                {
                    QueueDenoise_left.Enqueue(queueModel2);
                }
            }
            else if (Denoise_select_left == DenoiseEnum.high)
            {
                MianViewModel.VM.ASPinfoModel_left.program_configs[model].denoise_enabled = 1;
                conf_dspModel queueModel = new conf_dspModel();
                queueModel.requestId = System.Guid.NewGuid();
                queueModel.protocolType = "4";
                queueModel.chipType = "1";
                queueModel.mode = model;
                queueModel.channel = 0;
                queueModel.protocolIndex = 30;
                queueModel.cmd = "";
                queueModel.cfg = MianViewModel.VM.ASPinfoModel_left;
                if (QueueDenoise_left.Count > 10)
                {
                    QueueDenoise_left.Dequeue();
                    QueueDenoise_left.Enqueue(queueModel);
                }
                else
                {
                    QueueDenoise_left.Enqueue(queueModel);
                }


                // The high selection writes coefficient 0.
                MianViewModel.VM.ASPinfoModel_left.program_configs[model].denoise_coeff = 0;
                conf_dspModel queueModel2 = new conf_dspModel();
                queueModel2.requestId = System.Guid.NewGuid();
                queueModel2.protocolType = "4";
                queueModel2.chipType = "1";
                queueModel2.mode = model;
                queueModel2.channel = 0;

                queueModel2.protocolIndex = 26;
                queueModel2.cmd = "";
                queueModel2.cfg = MianViewModel.VM.ASPinfoModel_left;

                if (QueueDenoise_left.Count > 10)
                {

                    QueueDenoise_left.Dequeue();
                    QueueDenoise_left.Enqueue(queueModel2);
                }
                else
                {
                    QueueDenoise_left.Enqueue(queueModel2);
                }
            }
        }

        /// <summary>
        /// Mirrors afc_enabled_left into the left program's afc_enabled as 1 or 0, then queues one
        /// protocolIndex 30 command. A command is queued on every call, even when the value did not
        /// change.
        /// </summary>
        public void CheckBoxLeftCommandclick()
        {
            if (afc_enabled_left)
            {
                MianViewModel.VM.ASPinfoModel_left.program_configs[model].afc_enabled = 1;
            }
            else
            {
                MianViewModel.VM.ASPinfoModel_left.program_configs[model].afc_enabled = 0;
            }

            conf_dspModel queueModel = new conf_dspModel();
            queueModel.requestId = System.Guid.NewGuid();
            queueModel.protocolType = "4";
            queueModel.chipType = "1";
            queueModel.mode = model;
            queueModel.channel = 0;
            queueModel.protocolIndex = 30;
            queueModel.cmd = "";
            queueModel.cfg = MianViewModel.VM.ASPinfoModel_left;
            // Uses QueueDenoise_left, the same queue as the noise-reduction commands, so both
            // kinds share one order and one eleven-entry limit.
            if (QueueDenoise_left.Count > 10)
            {
                QueueDenoise_left.Dequeue();
                QueueDenoise_left.Enqueue(queueModel);
            }
            else
            {
                QueueDenoise_left.Enqueue(queueModel);
            }
        }
        /// <summary>
        /// Repeats the left checkbox steps for the right ear. It reads afc_enabled_right, edits
        /// ASPinfoModel_right, and queues into QueueDenoise_right under the same eleven-entry cap,
        /// with channel still 0.
        /// </summary>
        public void CheckBoxRightCommandclick()
        {
            if (afc_enabled_right)
            {
                MianViewModel.VM.ASPinfoModel_right.program_configs[model].afc_enabled = 1;
            }
            else
            {
                MianViewModel.VM.ASPinfoModel_right.program_configs[model].afc_enabled = 0;
            }

            conf_dspModel queueModel = new conf_dspModel();
            queueModel.requestId = System.Guid.NewGuid();
            queueModel.protocolType = "4";
            queueModel.chipType = "1";
            queueModel.mode = model;
            queueModel.channel = 0;
            queueModel.protocolIndex = 30;
            queueModel.cmd = "";
            queueModel.cfg = MianViewModel.VM.ASPinfoModel_right;
            if (QueueDenoise_right.Count > 10)
            {
                QueueDenoise_right.Dequeue();
                QueueDenoise_right.Enqueue(queueModel);
            }
            else
            {
                QueueDenoise_right.Enqueue(queueModel);
            }
        }
    }
}
