/*
 * Loads images from BMP or WSQ files into two picture boxes, extracts templates from them with a
 * UFExtractor and compares two templates with a UFMatcher, writing every result to tbxMessage. The
 * Load buttons store a path in m_szFilename1 or m_szFilename2 and draw the image. The Extract and
 * Match buttons first copy the combo box choices onto the shared g_Extractor, then call
 * ExtractTemplate on those stored paths, so a Load click has to come first. ImageDemo_Paint
 * reloads both stored paths on each repaint. The extractor and the matcher are created once in
 * ImageDemo_Load, and every handler works through them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Suprema;

namespace Suprema
{
    public partial class ImageDemo : Form
    {
        /// <summary>
        /// Length of every template buffer the handlers allocate, and also the TemplateSize given
        /// to the extractor, so the buffer passed to Extract is always as long as the size the
        /// extractor is told to use.
        /// </summary>
        private const int MAX_TEMPLATE_SIZE = 384;       // maximum template size
        private const int MAX_IMAGE_WIDTH = 640;         // maximum image width
        private const int MAX_IMAGE_HEIGHT = 640;        // maximum image height

        /// <summary>
        /// Scratch output for GetErrorString; each failure path overwrites it just before appending
        /// it to the message box, so it holds only the latest error text.
        /// </summary>
        private string m_strError = null;                // error string
        /// <summary>
        /// Set by btnLoad1_Click as soon as a file is chosen, even if loading that file then fails;
        /// read by btnExtract1_Click, btnMatch_Click and ImageDemo_Paint. Until a file is chosen it
        /// is null, which ExtractTemplate reports as an error and Paint skips.
        /// </summary>
        private string m_szFilename1 = null;             // image filename 1
        /// <summary>
        /// Same role as m_szFilename1 for the second image: set by btnLoad2_Click and read by
        /// btnExtract2_Click, btnMatch_Click and ImageDemo_Paint.
        /// </summary>
        private string m_szFilename2 = null;             // image filename 2

        /// <summary>
        /// One extractor is shared by all the extract and match handlers, and each handler rewrites
        /// its settings before use. A setting a handler leaves unset, such as nTemplateType in
        /// btnExtract_Click, keeps the value from the last handler that set it.
        /// </summary>
        private UFExtractor g_Extractor;                 // extractor object
        private UFMatcher g_Matcher;                     // matcher object

        public ImageDemo()
        {
            InitializeComponent();

            // These styles and DoubleBuffered make the form paint in one pass into an off-screen
            // buffer, which reduces flicker from the drawing in ImageDemo_Paint; ResizeRedraw
            // repaints the whole client area when the size changes.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;  
          
        }

        private void ImageDemo_Load(object sender, EventArgs e)
        {
            // set default values        
            cbMode.SelectedIndex = 6;           // GENERAL
            // The indexes follow the order of the designer's item lists: 6 is the "GENERAL*" entry
            // of cbMode and 0 is the "suprema" entry of cbTemplateType. Reordering those lists
            // changes what these indexes and every switch on SelectedIndex select.
            cbTemplateType.SelectedIndex = 0;   // suprema

            // create & initialize matcher object   
            this.g_Matcher = new UFMatcher();
            // The objects are built here, not in the constructor. Every button handler
            // dereferences them, which works because the buttons can only be clicked after Load
            // has run.
            this.g_Extractor = new UFExtractor( );
        }

        /// <summary>
        /// extract a template from an image file
        /// </summary>
        public bool ExtractTemplate(ref UFExtractor Extractor, byte[] Template, out int TemplateSize, string szFilename, out int Quality)
        {
            // When the name contains neither extension, neither loader runs and ret keeps this -1.
            // The check below then treats that value as a load failure, as long as -1 is not the
            // value of UFE_STATUS.OK.
            UFE_STATUS ret = (UFE_STATUS)(-1);
            byte[] PixelBuffer = null;
            int Width = 0;
            int Height = 0;
            // The outs are zeroed first, so every early return leaves TemplateSize and Quality at
            // 0; callers print Quality only when the method returns true.
            TemplateSize = 0;
            Quality = 0;
            // Null means the matching Load button has not yet picked a file; btnMatch_Click,
            // btnExtract1_Click and btnExtract2_Click pass their stored path straight through.
            if (szFilename == null)
            {
                tbxMessage.AppendText("error! image file is empty\r\n");
                return false;
            }
            // LastIndexOf ignores case and finds the text anywhere in the path. For example,
            // C:\a.bmp.wsq gives 4 for ".bmp" and loads as BMP.
            if (szFilename.LastIndexOf(".bmp", StringComparison.OrdinalIgnoreCase) > 0)
            {
                // load image file
                ret = UFExtractor.LoadImageFromBMPFile(szFilename, out PixelBuffer, out Width, out Height);
            }
            else if (szFilename.LastIndexOf(".wsq", StringComparison.OrdinalIgnoreCase) > 0)
            {
                // load image file
                ret = UFExtractor.LoadImageFromWSQFile(szFilename, out PixelBuffer, out Width, out Height);
            }
          
            if (ret == UFE_STATUS.OK)
            {
                tbxMessage.AppendText("UFExtractor LoadImageFromFile: OK\r\n");
            }
            else
            {
                UFExtractor.GetErrorString(ret, out m_strError);
                tbxMessage.AppendText("UFExtractor LoadImageFromFile: " + m_strError + "\r\n");
                return false;
            }
            // Extract receives the decoded pixels, their width and height, and the fixed value 500
            // for every image whatever Mode is selected. Template must already be at least
            // MAX_TEMPLATE_SIZE bytes long, and TemplateSize comes back as the length Verify later
            // uses. Quality is copied from _Quality only on success.
            int _Quality;
            // extract a template
            ret = Extractor.Extract(PixelBuffer, Width, Height, 500, Template, out TemplateSize, out _Quality);

            if (ret == UFE_STATUS.OK)
            {
                Quality = _Quality;
                tbxMessage.AppendText("UFE_Extract: OK\r\n");
            }
            else
            {
                UFExtractor.GetErrorString(ret, out m_strError);
                tbxMessage.AppendText("UFExtractor Extract: " + m_strError + "\r\n");
                return false;
            }

            // Reached only when both the load and Extract returned OK.
            return true;
        }
        
        // Extract button event handle
        private void btnExtract_Click(object sender, EventArgs e)
        {
            // The template and its size are local and are discarded after the message, so this
            // button only shows whether extraction works and at what quality; nothing is kept for
            // btnMatch_Click.
            byte[] Template1 = new byte[MAX_TEMPLATE_SIZE];
            int TemplateSize1;
            int Quality1;

            // set default values
            g_Extractor.DetectCore = false;
            // nTemplateType is not set in this handler, so it keeps the value from the last Match,
            // Extract1 or Extract2 click, or the extractor's own default before any of those.
            g_Extractor.TemplateSize = MAX_TEMPLATE_SIZE;
            g_Extractor.UseSIF = false;
          
            // The case numbers mirror the cbMode item order in the designer; an index of -1, with
            // nothing selected, matches no case and leaves Mode as it was.
            switch (cbMode.SelectedIndex)
            {
                case 0: 
                    g_Extractor.Mode = UFE_MODE.SFR200;
                    break;
                case 1: 
                    g_Extractor.Mode = UFE_MODE.SFR300;
                    break;
                case 2: 
                    g_Extractor.Mode = UFE_MODE.SFR300v2;
                    break;
                case 3: 
                    g_Extractor.Mode = UFE_MODE.SFR300v2_Ver2;
                    break;
                case 4: 
                    g_Extractor.Mode = UFE_MODE.SFR500;
                    break;
                case 5: 
                    g_Extractor.Mode = UFE_MODE.SFR600;
                    break;
                case 6: 
                    g_Extractor.Mode = UFE_MODE.GENERAL;
                    break;
                case 7:
                    g_Extractor.Mode = UFE_MODE.SFR550;
                    break;
                case 8:
                    g_Extractor.Mode = UFE_MODE.SFR700;
                    break;
            }
            // open an image file
            OpenFileDialog dlg = new OpenFileDialog();
            // Unlike the Load buttons, this dialog offers only BMP files, and the chosen path is
            // used directly without updating m_szFilename1 or either picture box.
            dlg.Filter = "Bitmap files (*.bmp)|*.bmp";
            dlg.DefaultExt = "bmp";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                tbxMessage.AppendText("Image file selection is cancelled by user\r\n");
                return;
            }
            // Passing g_Extractor by ref lets ExtractTemplate work on the field itself; the shown
            // method never reassigns it.
            if (ExtractTemplate(ref g_Extractor, Template1, out TemplateSize1, dlg.FileName, out Quality1))
            {
                tbxMessage.AppendText("Template extraction is succeeded. Enroll Quality: " + Quality1 + "\r\n");
            }
        }

        // Match button event handle
        private void btnMatch_Click(object sender, EventArgs e)
        {
            UFM_STATUS ret;

            // Both buffers are MAX_TEMPLATE_SIZE bytes long to match the TemplateSize set on the
            // extractor just below.
            byte[] Template1 = new byte[MAX_TEMPLATE_SIZE];
            byte[] Template2 = new byte[MAX_TEMPLATE_SIZE];

            // set default values
            g_Extractor.DetectCore = false;
            g_Extractor.TemplateSize = MAX_TEMPLATE_SIZE;
            g_Extractor.UseSIF = false;          

            switch (cbMode.SelectedIndex)
            {
                case 0: g_Extractor.Mode = UFE_MODE.SFR200;
                    break;
                case 1: g_Extractor.Mode = UFE_MODE.SFR300;
                    break;
                case 2: g_Extractor.Mode = UFE_MODE.SFR300v2;
                    break;
                case 3: g_Extractor.Mode = UFE_MODE.SFR300v2_Ver2;
                    break;
                case 4: g_Extractor.Mode = UFE_MODE.SFR500;
                    break;
                case 5: g_Extractor.Mode = UFE_MODE.SFR600;
                    break;
                case 6: g_Extractor.Mode = UFE_MODE.GENERAL;
                    break;
                case 7: g_Extractor.Mode = UFE_MODE.SFR550;
                    break;
                case 8: g_Extractor.Mode = UFE_MODE.SFR700;
                    break;
            }

            // The same cbTemplateType index drives this switch and the matcher switch below, so
            // Extract produces templates in the format Verify is told to expect; changing one
            // switch without the other would break that pairing.
            switch (cbTemplateType.SelectedIndex)
            {
                case 0: g_Extractor.nTemplateType = 2001;     // suprema
                    break;
                case 1: g_Extractor.nTemplateType = 2002;     // iso19794_2
                    break;
                case 2: g_Extractor.nTemplateType = 2003;     // ansi378
                    break;
            }

            // set default values of a matcher object
            g_Matcher.SecurityLevel = 4;
            // SecurityLevel is fixed at 4 for every comparison, and UseSIF is off on the matcher
            // just as it is on the extractor above.
            g_Matcher.UseSIF = false;

            switch (cbTemplateType.SelectedIndex)
            {
                case 0: g_Matcher.nTemplateType = 2001;       // suprema
                    break;
                case 1: g_Matcher.nTemplateType = 2002;       // iso19794_2
                    break;
                case 2: g_Matcher.nTemplateType = 2003;       // ansi378
                    break;
            }

            int TemplateSize1, TemplateSize2;
            int Quality1, Quality2;

            // Both images are extracted again from their stored paths on every click. If either
            // path is null or fails to load or extract, ExtractTemplate has already written the
            // message, and the comparison is skipped.
            if (!ExtractTemplate(ref g_Extractor, Template1, out TemplateSize1, m_szFilename1, out Quality1))
            {
                return;
            }

            if (!ExtractTemplate(ref g_Extractor, Template2, out TemplateSize2, m_szFilename2, out Quality2))
            {
                return;
            }

            bool bResult;

            // Verify match
            ret = g_Matcher.Verify(Template1, TemplateSize1, Template2, TemplateSize2, out bResult);
            // bResult carries the outcome only when Verify returns OK; a failed call is reported
            // and bResult is not read.
            if (ret != UFM_STATUS.OK)
            {
                UFMatcher.GetErrorString(ret, out m_strError);
                tbxMessage.AppendText("UFMatcher Verify: " + m_strError + "\r\n");
                return;
            }
            if (bResult)
                tbxMessage.AppendText("Verification succeed\r\n");
            else
                tbxMessage.AppendText("Verification failed\r\n");
        }

        // First image Load button event handle
        private void btnLoad1_Click(object sender, EventArgs e)
        {
            UFE_STATUS ret;

            byte[] PixelBuffer = null;
            int Width = 0;
            int Height = 0;
            // open an image file
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image files (*.bmp, *.wsq)|*.bmp;*.wsq";
            dlg.DefaultExt = "bmp";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                tbxMessage.AppendText("Image file selection is cancelled by user\r\n");

                return;
            }
            // The path is stored before loading, so even when loading below fails, Extract, Match
            // and Paint will use this new file.
            m_szFilename1 = dlg.FileName;

            // This is not an else-if. A name such as a.bmp.wsq is first loaded as BMP and then
            // loaded again as WSQ, and the second result replaces PixelBuffer, Width and Height.
            // ExtractTemplate picks BMP for that same name.
            if (m_szFilename1.LastIndexOf(".bmp", StringComparison.OrdinalIgnoreCase) > 0)
            {
                // load image file
                ret = UFExtractor.LoadImageFromBMPFile(dlg.FileName, out PixelBuffer, out Width, out Height);
                if (ret == UFE_STATUS.OK)
                {
                    tbxMessage.AppendText("UFExtractor LoadImageFromBMPFile: OK\r\n");
                }
                else
                {
                    UFExtractor.GetErrorString(ret, out m_strError);
                    tbxMessage.AppendText("UFExtractor LoadImageFromBMPFile: " + m_strError + "\r\n");

                    return;
                }
            }

            if (m_szFilename1.LastIndexOf(".wsq", StringComparison.OrdinalIgnoreCase) > 0)
            {
                // load image file
                ret = UFExtractor.LoadImageFromWSQFile(dlg.FileName, out PixelBuffer, out Width, out Height);
                if (ret == UFE_STATUS.OK)
                {
                    tbxMessage.AppendText("UFExtractor LoadImageFromWSQFile: OK\r\n");
                }
                else
                {
                    UFExtractor.GetErrorString(ret, out m_strError);
                    tbxMessage.AppendText("UFExtractor LoadImageFromWSQFile: " + m_strError + "\r\n");

                    return;
                }
            }
            
            // Drawn into a bitmap that becomes the picture box's Image, so the control repaints it
            // itself.
            pictureBox1.Image = new Bitmap(pictureBox1.ClientSize.Width, pictureBox1.ClientSize.Height);
            // The Graphics draws into the new bitmap, not onto the screen.
            Graphics g = Graphics.FromImage(pictureBox1.Image);     // create graphics
            Rectangle rect = new Rectangle(0, 0, pictureBox1.Width, pictureBox1.Height);       // create rect

            try
            {
                // draw PixelBuffer
                UFExtractor.DrawImage(g, rect, PixelBuffer, Width, Height);
            }
            finally
            {
                // Disposed in finally because a Graphics from FromImage belongs to the caller.
                g.Dispose();
            }
        }

        // Second image Load button event handle
        private void btnLoad2_Click(object sender, EventArgs e)
        {
            // Unlike btnLoad1_Click, ret starts at -1 here, but it is read only inside the
            // branches that assign it.
            UFE_STATUS ret = (UFE_STATUS)(-1);
            byte[] PixelBuffer = null;
            int Width = 0;
            int Height = 0;
            // open an image file
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image files (*.bmp, *.wsq)|*.bmp;*.wsq";
            dlg.DefaultExt = "bmp";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                tbxMessage.AppendText("Image file selection is cancelled by user\r\n");

                return;
            }
            // Same flow as btnLoad1_Click: the path is stored before loading, and both extension
            // checks run independently.
            m_szFilename2 = dlg.FileName;
            if (m_szFilename2.LastIndexOf(".bmp", StringComparison.OrdinalIgnoreCase) > 0)
            {
                // load image file
                ret = UFExtractor.LoadImageFromBMPFile(m_szFilename2, out PixelBuffer, out Width, out Height);
                if (ret == UFE_STATUS.OK)
                {
                    tbxMessage.AppendText("UFExtractor LoadImageFromBMPFile: OK\r\n");
                }
                else
                {
                    UFExtractor.GetErrorString(ret, out m_strError);
                    tbxMessage.AppendText("UFExtractor LoadImageFromBMPFile: " + m_strError + "\r\n");
                    return;
                }
            }
            if (m_szFilename2.LastIndexOf(".wsq", StringComparison.OrdinalIgnoreCase) > 0)
            {
                // load image file
                ret = UFExtractor.LoadImageFromWSQFile(m_szFilename2, out PixelBuffer, out Width, out Height);
                if (ret == UFE_STATUS.OK)
                {
                    tbxMessage.AppendText("UFExtractor LoadImageFromWSQFile: OK\r\n");
                }
                else
                {
                    UFExtractor.GetErrorString(ret, out m_strError);
                    tbxMessage.AppendText("UFExtractor LoadImageFromWSQFile: " + m_strError + "\r\n");
                    return;
                }
            }

            pictureBox2.Image = new Bitmap(pictureBox2.ClientSize.Width, pictureBox2.ClientSize.Height);
            Graphics g = Graphics.FromImage(pictureBox2.Image);     // create graphics
            Rectangle rect = new Rectangle(0, 0, pictureBox2.Width, pictureBox2.Height);       // create rect

            try
            {
                // draw PixelBuffer
                UFExtractor.DrawImage(g, rect, PixelBuffer, Width, Height);
            }
            finally
            {
                // Only the Graphics is disposed; the bitmap stays in use as pictureBox2.Image.
                g.Dispose();
            }
        }

        // First image Extract button event handle
        private void btnExtract1_Click(object sender, EventArgs e)
        {
            // Same steps as btnExtract_Click, except that the path comes from m_szFilename1 and
            // nTemplateType is set from cbTemplateType, so this extraction uses the format a Match
            // click would use.
            byte[] Template1 = new byte[MAX_TEMPLATE_SIZE];
            int TemplateSize1;
            int Quality1;

            g_Extractor.DetectCore = false;
            g_Extractor.TemplateSize = MAX_TEMPLATE_SIZE;
            g_Extractor.UseSIF = false;
            switch (cbMode.SelectedIndex)
            {
                case 0:
                    g_Extractor.Mode = UFE_MODE.SFR200;
                    break;
                case 1:
                    g_Extractor.Mode = UFE_MODE.SFR300;
                    break;
                case 2:
                    g_Extractor.Mode = UFE_MODE.SFR300v2;
                    break;
                case 3:
                    g_Extractor.Mode = UFE_MODE.SFR300v2_Ver2;
                    break;
                case 4:
                    g_Extractor.Mode = UFE_MODE.SFR500;
                    break;
                case 5:
                    g_Extractor.Mode = UFE_MODE.SFR600;
                    break;
                case 6:
                    g_Extractor.Mode = UFE_MODE.GENERAL;
                    break;
                case 7:
                    g_Extractor.Mode = UFE_MODE.SFR550;
                    break;
                case 8:
                    g_Extractor.Mode = UFE_MODE.SFR700;
                    break;
            }

            switch (cbTemplateType.SelectedIndex)
            {
                case 0: g_Extractor.nTemplateType = 2001;     // suprema
                    break;
                case 1: g_Extractor.nTemplateType = 2002;     // iso19794_2
                    break;
                case 2: g_Extractor.nTemplateType = 2003;     // ansi378
                    break;
            }

            if (ExtractTemplate(ref g_Extractor, Template1, out TemplateSize1, m_szFilename1, out Quality1))
            {
                tbxMessage.AppendText("Template extraction is succeeded. Enroll Quality: " + Quality1 + "\r\n");
            }
        }

        // Second image Extract button event handle
        private void btnExtract2_Click(object sender, EventArgs e)
        {
            // Mirror of btnExtract1_Click for m_szFilename2; the template is discarded after the
            // quality message.
            byte[] Template2 = new byte[MAX_TEMPLATE_SIZE];
            int TemplateSize2;
            int Quality2;
            g_Extractor.DetectCore = false;
            g_Extractor.TemplateSize = MAX_TEMPLATE_SIZE;
            g_Extractor.UseSIF = false;

            switch (cbMode.SelectedIndex)
            {
                case 0:
                    g_Extractor.Mode = UFE_MODE.SFR200;
                    break;
                case 1:
                    g_Extractor.Mode = UFE_MODE.SFR300;
                    break;
                case 2:
                    g_Extractor.Mode = UFE_MODE.SFR300v2;
                    break;
                case 3:
                    g_Extractor.Mode = UFE_MODE.SFR300v2_Ver2;
                    break;
                case 4:
                    g_Extractor.Mode = UFE_MODE.SFR500;
                    break;
                case 5:
                    g_Extractor.Mode = UFE_MODE.SFR600;
                    break;
                case 6:
                    g_Extractor.Mode = UFE_MODE.GENERAL;
                    break;
                case 7:
                    g_Extractor.Mode = UFE_MODE.SFR550;
                    break;
                case 8:
                    g_Extractor.Mode = UFE_MODE.SFR700;
                    break;
            }

            switch (cbTemplateType.SelectedIndex)
            {
                case 0: g_Extractor.nTemplateType = 2001;     // suprema
                    break;
                case 1: g_Extractor.nTemplateType = 2002;     // iso19794_2
                    break;
                case 2: g_Extractor.nTemplateType = 2003;     // ansi378
                    break;
            }

            if (ExtractTemplate(ref g_Extractor, Template2, out TemplateSize2, m_szFilename2, out Quality2))
            {
                tbxMessage.AppendText("Template extraction is succeeded. Enroll Quality: " + Quality2 + "\r\n");
            }
        }

        /// <summary>
        /// Runs on every repaint of the form. It reads each stored file from disk again and draws
        /// it straight onto the picture box surface, on top of the Image set by the Load buttons.
        /// </summary>
        private void ImageDemo_Paint(object sender, PaintEventArgs e)
        {
            // show a first image
            if (m_szFilename1 != null)
            {
                UFE_STATUS ret = (UFE_STATUS)(-1);
                byte[] PixelBuffer = null;
                int Width = 0;
                int Height = 0;
                // These checks use else-if like ExtractTemplate, so a.bmp.wsq is drawn here as BMP
                // even though btnLoad1_Click ended with the WSQ decode.
                if (m_szFilename1.LastIndexOf(".bmp", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // load image file
                    ret = UFExtractor.LoadImageFromBMPFile(m_szFilename1, out PixelBuffer, out Width, out Height);
                }
                else if (m_szFilename1.LastIndexOf(".wsq", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // load image file
                    ret = UFExtractor.LoadImageFromWSQFile(m_szFilename1, out PixelBuffer, out Width, out Height);
                }
                // A load error returns from the whole handler, so the second image is not drawn in
                // this pass. Because Paint runs again on each repaint, the same error line is
                // appended again each time.
                if (ret != UFE_STATUS.OK)
                {
                    UFExtractor.GetErrorString(ret, out m_strError);
                    tbxMessage.AppendText("UFExtractor LoadImage: " + m_strError + "\r\n");
                    return;
                }

                // CreateGraphics gives a temporary surface on the control; what is drawn on it is
                // not kept and is replaced whenever the picture box repaints itself.
                Graphics g = pictureBox1.CreateGraphics();              // create graphics
                Rectangle rect = new Rectangle(0, 0, pictureBox1.Width, pictureBox1.Height);       // create rect

                try
                {
                    // draw PixelBuffer
                    UFExtractor.DrawImage(g, rect, PixelBuffer, Width, Height);
                }
                finally
                {
                    g.Dispose();
                }
            }
            // show a second image
            if (m_szFilename2 != null)
            {
                UFE_STATUS ret = (UFE_STATUS)(-1);
                byte[] PixelBuffer = null;
                int Width = 0, Height = 0;
                if (m_szFilename2.LastIndexOf(".bmp", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // load image file
                    ret = UFExtractor.LoadImageFromBMPFile(m_szFilename2, out PixelBuffer, out Width, out Height);
                }
                else if (m_szFilename2.LastIndexOf(".wsq", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // load image file
                    ret = UFExtractor.LoadImageFromWSQFile(m_szFilename2, out PixelBuffer, out Width, out Height);
                }
                // Same early return as for the first image; by this point the first image has
                // already been drawn.
                if (ret != UFE_STATUS.OK)
                {
                    UFExtractor.GetErrorString(ret, out m_strError);
                    tbxMessage.AppendText("UFExtractor LoadImage: " + m_strError + "\r\n");
                    return;
                }

                Graphics g = pictureBox2.CreateGraphics();              // create graphics
                Rectangle rect = new Rectangle(0, 0, pictureBox2.Width, pictureBox2.Height);       // create rect

                try
                {
                    // draw PixelBuffer
                    UFExtractor.DrawImage(g, rect, PixelBuffer, Width, Height);
                }
                finally
                {
                    g.Dispose();
                }
            }
        }      
    }
}
